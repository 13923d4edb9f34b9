/*
 * Swaps two buttons on click: an object named playBtn hides playBtn and shows play1Btn, and clicks
 * from objects with other names do nothing.
 */
using UnityEngine;

public class onBtnclick : MonoBehaviour {

	//UI Object
	public GameObject playBtn , play1Btn ;

	
	// Use this for initialization
	void Start () {
	 
		
		//UIEvents
		UIEventListener.Get (playBtn).onClick += onBtnClick; 	
		UIEventListener.Get (play1Btn).onClick += onBtnClick; 	
		
		
		//!UIEvents

		
	}
	
	
	void onBtnClick(GameObject Obj){
		switch(Obj.gameObject.name){
		
		case"playBtn":
			play1Btn.SetActive(true);
			playBtn.SetActive(false);
			break;
 
		}
		
		}
	
}
