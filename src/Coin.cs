using UnityEngine;

public class Coin : MonoBehaviour
{

	public GameObject effect;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			Debug.Log ("gameObject Name is " + other.gameObject.name);
			// Each pickup adds 50 to the saved score. A missing key reads as 0.
			PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") + 50);
			Instantiate (effect, transform.position, transform.rotation);

			// Removing the coin stops it from scoring again.
			Destroy (gameObject);
		}
	}
}
