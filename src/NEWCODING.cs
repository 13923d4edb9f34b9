/*
 * Plays an intro animation on Start: seven scene objects slide one unit left together after a
 * 1.8-second delay, while w rocks back and forth around its x axis without end.
 */
using UnityEngine;

public class NEWCODING : MonoBehaviour {
	public GameObject cloudO;
	public GameObject apartment;
	public GameObject car;
	public GameObject Road;
	public GameObject speedMeter;
	public GameObject meterValue;
	public GameObject sound;
	public GameObject w;
	// Use this for initialization
	void Start () {
		// All seven moves share the same offset, easing and delay, so they travel as one group.
		iTween.MoveBy(apartment, iTween.Hash("x",-1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		iTween.MoveBy(car, iTween.Hash("x",-1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		iTween.MoveBy(Road, iTween.Hash("x",-1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		iTween.MoveBy(speedMeter, iTween.Hash("x",-1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		iTween.MoveBy(meterValue, iTween.Hash("x",-1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		iTween.MoveBy(sound, iTween.Hash("x",-1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		iTween.MoveBy(cloudO, iTween.Hash("x",-1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		// pingPong repeats the rotation forward and back; its 0.2 delay starts it well before the
		// slide.
		iTween.RotateBy(w,iTween.Hash("x", 5,"time", 2, "easeType", "easeInOutQuad", "loopType", "pingPong", "delay", 0.2 ));
	}
	
}
