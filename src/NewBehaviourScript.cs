/*
 * Routes clicks from two buttons to one handler that switches on the clicked object's name; only a
 * click on playBtn acts, revealing play1Btn.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewBehaviourScript : MonoBehaviour {
	
	public GameObject playBtn,play1Btn;
	private static Dictionary<string,int> cx;
	// Use this for initialization
	void Start () {
		UIEventListener.Get(playBtn).onClick += onBtnClick;
		UIEventListener.Get(play1Btn).onClick += onBtnClick;
		}
		private void onBtnClick( GameObject  Obj  ) {
		switch (Obj.gameObject.name)
       {  
			 case "playBtn":  
				play1Btn.SetActive(true);
			break;
  }
  }
}
