using UnityEngine;
using System.Collections;

public class Destroy : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		StartCoroutine ("timerCount");
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// The object removes itself 0.56 seconds after it starts.
	/// </summary>
	IEnumerator timerCount ()
	{
		yield return new WaitForSeconds (0.56f);
		Destroy (gameObject);
	}
}
