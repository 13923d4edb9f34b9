/*
 * Fetches a pipe-separated feed at start, picks one entry at random and splits it on "###" into a
 * package id and an image URL. The image is then downloaded and shown on img's UITexture. img is
 * hidden if the entry has fewer than two parts or no texture arrives. Clicking img, when it is
 * named "img1", opens a market details link built from the stored package. Before the feed loads,
 * package is null and the link ends in an empty id.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

public class AppIconCode : MonoBehaviour
{
	public GameObject img;
	string package;

	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(img).onClick += OnBtnClick;

		// for OnlineData
		string url = "http://www.adfeed.example/ads_xml/xml.php";
		WWW www = new WWW (url);
		StartCoroutine (WaitForRequest (www));
	}


	// Update is calld once per frame
	void Update ()
	{
	}

	void OnBtnClick (GameObject obj)
	{
		switch (obj.gameObject.name) {
		case "img1":
			OpenthisUrl ();
			break;
		}
	}

	private IEnumerator WaitForRequest (WWW www)
	{
		yield return www;
		string url = null;
		// check for errors
		if (www.error == null) {
			Debug.Log ("WWW Ok!: " + www.data);
	
			string[] entries = Regex.Split (www.data, "\\|"); 
			// The int overload of Range excludes its maximum, so randomIndex runs from 0 to
			// Length-1. Regex.Split always returns at least one element, so the index stays valid
			// even for empty data.
			int randomIndex = UnityEngine.Random.Range (0, entries.Length);

			Debug.Log ("result.Length::: " + entries.Length);
			Debug.Log ("rmprnrmprn::: " + randomIndex);
			string[] entryParts = Regex.Split (entries [randomIndex], "###"); 
			if (entryParts.Length < 2) {
				img.SetActive (false);
				yield break;
			}

			package = entryParts [0];
			url = entryParts [1];
			Debug.Log ("The package name::: " + package);
			Debug.Log ("The package name::: " + url);

			StartCoroutine (RealLoadImage (package, url));
		} else {
			// On a request error img stays visible with whatever texture it already had.
			Debug.Log ("WWW Error: " + www.error);
		}
	}

	private IEnumerator RealLoadImage (string package, string imageUrl)
	{
		// start a download of the given URL
		WWW imageURLWWW = new WWW (imageUrl);

		// Wait for download to complete
		yield return imageURLWWW;

		// assign texture
		if (imageURLWWW.texture != null) {
			img.GetComponent<UITexture> ().mainTexture = imageURLWWW.texture;
		} else {
			img.SetActive (false);
		}

		yield return null;
	}

	public void OpenthisUrl ()
	{
		string afflink = "market://details?id=" + package;
		Application.OpenURL (afflink);
	}
}
