/*
 * Activates one level object chosen by the static MenuPage.levelClicked, which must be set before
 * this scene starts.
 */
using UnityEngine;

public class LevelGen : MonoBehaviour
{

	public GameObject[] levelsPrefabs;
	// Use this for initialization
	void Start ()
	{
		// Values 1 to 9 map to index value minus 1, so 3 activates levelsPrefabs[2]. Any other
		// value activates nothing. The array needs an entry at each chosen index.
		if (MenuPage.levelClicked == 1) {
			levelsPrefabs [0].SetActive (true);
		}

		else if (MenuPage.levelClicked == 2) {
			levelsPrefabs [1].SetActive (true);
		}
		else if (MenuPage.levelClicked == 3) {
			levelsPrefabs [2].SetActive (true);
		}
		else if (MenuPage.levelClicked == 4) {
			levelsPrefabs [3].SetActive (true);
		}

		else if (MenuPage.levelClicked == 5) {
			levelsPrefabs [4].SetActive (true);
		}

		else if (MenuPage.levelClicked == 6) {
			levelsPrefabs [5].SetActive (true);
		}

		else if (MenuPage.levelClicked == 7) {
			levelsPrefabs [6].SetActive (true);
		}

		else if (MenuPage.levelClicked == 8) {
			levelsPrefabs [7].SetActive (true);
		}

		else if (MenuPage.levelClicked == 9) {
			levelsPrefabs [8].SetActive (true);
		}
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
