/*
 * Rocks object a back and forth about z forever, each swing taking two seconds.
 */
using UnityEngine;

public class help : MonoBehaviour {
	public GameObject a;

		
	// Use this for initialization
	void Start () {
		iTween.RotateBy(a, iTween.Hash("z", 0.9,"time", 2,"easeType", "easeInOutQuad", "loopType", iTween.LoopType.pingPong,"delay",0.1));
	}
	

}
