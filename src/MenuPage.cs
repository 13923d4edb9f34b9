/*
 * Runs the main menu. Start wires every menu button to one click handler, applies the saved sound
 * and music flags, and slides the main buttons in with iTween. onBtnClick dispatches on the
 * clicked object's name to switch panels, flip the snd, music and vib PlayerPrefs flags, or store
 * a level number in levelClicked and load the loadingPage scene. Update re-reads the snd and music
 * flags every frame, so a toggle that the handler saves reaches the audio without any further
 * call. The level panel is built on first open by loadLevelPnl, which unlocks buttons up to the
 * saved level and shows each level's saved stars.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {
	
	//UI Object
	public GameObject l1 , l2 , l3 , l4 , l5 , l6 , l7 , l8 , l9 ;
	public GameObject startGameBtn;
	public GameObject settingBtn;
	public GameObject helpBtn;
	public GameObject moreGameBtn;
	
	
	public GameObject mainPnl;
	public GameObject moregames2;
	public GameObject moreGames3;
	public GameObject settingPnl;
	public GameObject helpPnl;
	public GameObject levelPnl;
	/// <summary>
	/// soundBtn, musicBtn and vibrateBtn each need children named on and off that carry a UISprite,
	/// because loadSettingPnl looks them up by name.
	/// </summary>
	public GameObject soundBtn;
	public GameObject musicBtn;
	public GameObject vibrateBtn;
	public GameObject moreGamesettingBtn;
	public GameObject backBtnsettingBtn;
	public GameObject backBtnHelpBtn;
	/// <summary>
	/// Holds the AudioSource for background music, which Start and Update enable or disable from
	/// the music flag.
	/// </summary>
	public GameObject bgSnd;
	/// <summary>
	/// Its name is the root of the hierarchy paths that loadLevelPnl uses to find level buttons,
	/// locks and stars.
	/// </summary>
	public GameObject levelObj;
	public GameObject backBtnLevelBtn;
	
	//!UI Object
	
	private int userlevel ;
	/// <summary>
	/// Static, so the chosen level number stays readable after Application.LoadLevel replaces this
	/// scene and destroys this component; the level buttons set it to a value from 1 to 9.
	/// </summary>
	public static int levelClicked;
	/// <summary>
	/// Guards loadLevelPnl so its body runs once per instance; a second run would add onBtnClick to
	/// each unlocked button's onClick again, and the handler would then fire twice per click.
	/// </summary>
	private bool loaded = false ;

	// Use this for initialization
	void Start () {
	
// Read only here, so the level panel unlocks from this cached value. A missing key reads as 0,
// which leaves every level locked.
userlevel = PlayerPrefs.GetInt ("level");  
		
		//UIEvents
		UIEventListener.Get (startGameBtn).onClick += onBtnClick; 	
		// All buttons share onBtnClick, which tells them apart only by GameObject name, so each
		// button's name in the scene must match a case in its switch.
		UIEventListener.Get (settingBtn).onClick += onBtnClick; 
		UIEventListener.Get (helpBtn).onClick +=onBtnClick; 
		UIEventListener.Get (moreGameBtn).onClick +=onBtnClick; 
		
		UIEventListener.Get (soundBtn).onClick += onBtnClick; 
		UIEventListener.Get (musicBtn).onClick += onBtnClick; 
		UIEventListener.Get (vibrateBtn).onClick += onBtnClick; 
		UIEventListener.Get (moreGamesettingBtn).onClick += onBtnClick; 
		UIEventListener.Get (backBtnsettingBtn).onClick += onBtnClick; 
		UIEventListener.Get (backBtnLevelBtn).onClick += onBtnClick; 
		UIEventListener.Get (backBtnHelpBtn).onClick += onBtnClick; 
		UIEventListener.Get (moregames2).onClick += onBtnClick; 
		UIEventListener.Get (moreGames3).onClick += onBtnClick; 
		
		//!UIEvents
		if(PlayerPrefs.GetInt("music")==0){
			// A music flag of 0, including a key that was never set, disables the background
			// AudioSource rather than pausing it.
			bgSnd.GetComponent<AudioSource>().enabled=false;
		}
		else{
			bgSnd.GetComponent<AudioSource>().enabled=true;
		}
		
		if(PlayerPrefs.GetInt("snd")==0){
			// AudioListener.volume is global, so a snd flag of 0 mutes every sound in the scene,
			// not just the menu's; with no key saved, the menu starts muted.
			AudioListener.volume = 0f;
		}else{
			AudioListener.volume = 1f;
		}
		funTween();
	}
		
	/// <summary>
	/// Reapplies both audio flags every frame; the soundBtn and musicBtn toggles in onBtnClick only
	/// write PlayerPrefs, so this is how they reach the AudioListener and bgSnd.
	/// </summary>
	void Update(){
			
		if(PlayerPrefs.GetInt("snd")==0){
			AudioListener.volume = 0f;
		}else{
			AudioListener.volume = 1f;
		}
			if(PlayerPrefs.GetInt("music")==0){
			bgSnd.GetComponent<AudioSource>().enabled=false;
		}
		else{
			bgSnd.GetComponent<AudioSource>().enabled=true;
		}
		
	}
	
	/// <summary>
	/// Slides three buttons to y = -0.488 and four others to x = 1.25, each tween changing only the
	/// named axis. Because speed is given rather than time, each button's duration depends on its
	/// distance, so the buttons start together but can finish at different moments.
	/// </summary>
	void funTween(){  //tween : easeOutQuad
		iTween.MoveTo(startGameBtn.gameObject, iTween.Hash("y", -0.488,"easeType", "easeOutQuad","speed",2));
    	iTween.MoveTo(helpBtn.gameObject, iTween.Hash("y", -0.488,"easeType", "easeOutQuad","speed",2));
		iTween.MoveTo(settingBtn.gameObject, iTween.Hash("y", -0.488,"easeType","easeOutQuad","speed",2));
		iTween.MoveTo(moreGameBtn.gameObject, iTween.Hash("x", 1.25,"easeType","easeOutQuad","speed",2));
		
		iTween.MoveTo(moregames2.gameObject, iTween.Hash("x", 1.25,"easeType","easeOutQuad","speed",2));
		iTween.MoveTo(moreGames3.gameObject, iTween.Hash("x", 1.25,"easeType","easeOutQuad","speed",2));
		iTween.MoveTo(moreGamesettingBtn.gameObject, iTween.Hash("x", 1.25,"easeType","easeOutQuad","speed",2));
	
}
	/// <summary>
	/// Puts the seven tweened buttons back at fixed local starting positions so that funTween,
	/// called right after in the back case, replays the slide-in; moving these buttons in the
	/// layout means changing these coordinates too.
	/// </summary>
	void set(){
		moreGameBtn.transform.localPosition = new Vector3(1972.1f,644.2198f,0f);
		settingBtn.transform.localPosition = new Vector3(196.2495f,-1141.83f,0f);
		helpBtn.transform.localPosition = new Vector3(-319.8712f,-1141.83f,0f);
		startGameBtn.transform.localPosition = new Vector3(786.5433f,-1141.83f,0f);
		moreGames3.transform.localPosition = new Vector3(1059.526f,642.6122f,0f);
		moreGamesettingBtn.transform.localPosition = new Vector3(1627.9f,647.0551f,0f);
		moregames2.transform.localPosition = new Vector3(1636.8f,644.2199f,0f);
  }
	
	
	/// <summary>
	/// Dispatches on the clicked object's name, not its reference, and a name that matches no case
	/// does nothing. Cases 1 to 9 only arrive from buttons that loadLevelPnl unlocked and
	/// subscribed.
	/// </summary>
	void onBtnClick(GameObject Obj){
		Debug.Log("Game Object Name "+Obj.gameObject.name);
		switch(Obj.gameObject.name){
			// Each level case stores its number in levelClicked before loading loadingPage, so the
			// static value is set before the scene changes.
			case "1":
			levelClicked = 1 ;
			Application.LoadLevel("loadingPage");
			break;	
			
			case"2":
			levelClicked = 2 ;
			Application.LoadLevel("loadingPage");
			break;	
			
			case"3":
			levelClicked = 3 ;
			Application.LoadLevel("loadingPage");
			break; 	
			
			case"4":
			levelClicked = 4 ;
			Application.LoadLevel("loadingPage");
			break;	
			
			case"5":
			levelClicked = 5 ;
			Application.LoadLevel("loadingPage");
			break;	
			
			case"6":
			levelClicked = 6 ;
			Application.LoadLevel("loadingPage");
			break;	
			
			case"7":
			levelClicked = 7 ;
			Application.LoadLevel("loadingPage");
			break;	
			
			case"8":
			levelClicked = 8 ;
			Application.LoadLevel("loadingPage");
			break;	
			
			case"9":
			levelClicked = 9 ;
			Application.LoadLevel("loadingPage");
			break;	
			
		// levelPnl is switched on before loadLevelPnl because GameObject.Find skips inactive
		// objects; a lookup under an inactive panel would return null, and the SetActive calls on
		// it would throw.
		case "startGame":
			levelPnl.SetActive(true);
			loadLevelPnl();
			mainPnl.SetActive(false);
			break;
		case "setting":
			// The panel is activated before loadSettingPnl for the same reason, so that its
			// GameObject.Find lookups can see the on and off children.
			settingPnl.SetActive(true);
			mainPnl.SetActive(false);
			loadSettingPnl();
			break;
		case "moreGameBtn":
			// Opens a store search page through Application.OpenURL; the moreGames case uses the
			// same address.
			Application.OpenURL("market://search?q=pub:Example+Studio");
			break;	
		case "help":
			helpPnl.SetActive(true);
			mainPnl.SetActive(false);
			break;
		// Shared by every back button. It hides all three sub-panels, restores the main one, and
		// resets the buttons with set() before funTween so the intro slide plays again.
		case "back":
			set();
			helpPnl.SetActive(false);
			settingPnl.SetActive(false);
			levelPnl.SetActive(false);
			mainPnl.SetActive(true);
			funTween();
			break;
		case "moreGames":
			Application.OpenURL("market://search?q=pub:Example+Studio");
			break;
		case "soundBtn":
			// Each toggle flips the flag: 0 becomes 1 and any other stored value becomes 0.
			// loadSettingPnl then redraws the icons, and Update applies snd and music on the next
			// frame.
			if(PlayerPrefs.GetInt("snd")==0){
				PlayerPrefs.SetInt("snd",1);
			}else{
				PlayerPrefs.SetInt("snd",0);
			}
			
			loadSettingPnl();
			break;
		case "musicBtn":
			if(PlayerPrefs.GetInt("music")==0){
				PlayerPrefs.SetInt("music",1);
			}else{
				PlayerPrefs.SetInt("music",0);
			}
			loadSettingPnl();
			break;
		case "vibrateBtn":
			if(PlayerPrefs.GetInt("vib")==0){
				PlayerPrefs.SetInt("vib",1);
			}else{
				PlayerPrefs.SetInt("vib",0);
			}
			loadSettingPnl();
			break;
		}
	}
	
	/// <summary>
	/// Shows exactly one of the on and off sprites under each of the sound, music and vibrate
	/// buttons, depending on whether the matching flag is 0. Paths are built from each button's
	/// name plus a child name; if a child is missing, Find returns null and the GetComponent call
	/// throws.
	/// </summary>
	void loadSettingPnl(){
	GameObject musicBtnOn = GameObject.Find (musicBtn.name+"/on");
		GameObject musicBtnOff = GameObject.Find (musicBtn.name+"/off");
		
		GameObject soundBtnOn = GameObject.Find(soundBtn.name+"/on");
		GameObject soundBtnOff = GameObject.Find(soundBtn.name+"/off");
		GameObject vibrateBtnOn = GameObject.Find (vibrateBtn.name+"/on");
		GameObject vibrateBtnOff = GameObject.Find (vibrateBtn.name+"/off");
		
		if(PlayerPrefs.GetInt("snd")==0){
			soundBtnOn.GetComponent<UISprite>().enabled = false;
			soundBtnOff.GetComponent<UISprite>().enabled = true;
		}else{
			soundBtnOn.GetComponent<UISprite>().enabled = true;
			soundBtnOff.GetComponent<UISprite>().enabled = false;
		}
		
		if(PlayerPrefs.GetInt("music")==0){
			musicBtnOn.GetComponent<UISprite>().enabled = false;
			musicBtnOff.GetComponent<UISprite>().enabled = true;
		}else{
			musicBtnOn.GetComponent<UISprite>().enabled = true;
			musicBtnOff.GetComponent<UISprite>().enabled = false;
		}
		
		if(PlayerPrefs.GetInt("vib")==0){
			vibrateBtnOn.GetComponent<UISprite>().enabled = false;
			vibrateBtnOff.GetComponent<UISprite>().enabled = true;
		}else{
			vibrateBtnOn.GetComponent<UISprite>().enabled = true;
			vibrateBtnOff.GetComponent<UISprite>().enabled = false;
		}
	}
	
	/// <summary>
	/// Unlocks level buttons up to userlevel and shows saved stars, and does so only on the first
	/// call. For example, userlevel 3 hides the locks on buttons 1 to 3 and subscribes them to
	/// onBtnClick, while buttons 4 to 9 keep their locks and get no handler, so clicks on them do
	/// nothing.
	/// </summary>
	void loadLevelPnl(){
		if(!loaded){
			loaded = true;
			Debug.Log("111");
			string records = PlayerPrefs.GetString("starData");
			string[] rec = new string[10] ;
			
			if(records != string.Empty ){
				rec = records.Split('|') ;
				
				
			}
			
			
			// Button paths are the levelObj name, a slash and the level number; each button has a
			// lock child that is deactivated once the level is unlocked.
			GameObject btnOne = GameObject.Find (levelObj.gameObject.name+"/1");
			GameObject btnOneLock = GameObject.Find (levelObj.gameObject.name+"/1/lock");
			GameObject btnTwo = GameObject.Find (levelObj.gameObject.name+"/2");
			GameObject btnTwoLock = GameObject.Find (levelObj.gameObject.name+"/2/lock");
			
			GameObject btnThree = GameObject.Find (levelObj.gameObject.name+"/3");
			GameObject btnThreeLock = GameObject.Find (levelObj.gameObject.name+"/3/lock");
			
			GameObject btnFour = GameObject.Find (levelObj.gameObject.name+"/4");
			GameObject btnFourLock = GameObject.Find (levelObj.gameObject.name+"/4/lock");
			
			
			GameObject btnFive = GameObject.Find (levelObj.gameObject.name+"/5");
			GameObject btnFiveLock = GameObject.Find (levelObj.gameObject.name+"/5/lock");
			
			GameObject btnSix = GameObject.Find (levelObj.gameObject.name+"/6");
			GameObject btnSixLock = GameObject.Find (levelObj.gameObject.name+"/6/lock");
			
			GameObject btnSeven = GameObject.Find (levelObj.gameObject.name+"/7");
			GameObject btnSevenLock = GameObject.Find (levelObj.gameObject.name+"/7/lock");
			
			GameObject btnEight = GameObject.Find (levelObj.gameObject.name+"/8");
			GameObject btnEightLock = GameObject.Find (levelObj.gameObject.name+"/8/lock");
			
			GameObject btnNine = GameObject.Find (levelObj.gameObject.name+"/9");
			GameObject btnNineLock = GameObject.Find (levelObj.gameObject.name+"/9/lock");
			
			// The checks are independent and cumulative: userlevel N unlocks every button from 1
			// to N, and any value of 9 or more unlocks all nine.
			if(userlevel >= 1){
				btnOneLock.SetActive(false);
				UIEventListener.Get (btnOne).onClick += onBtnClick; 
			}			
			if(userlevel >= 2){
				btnTwoLock.SetActive(false);
				UIEventListener.Get (btnTwo).onClick += onBtnClick; 
			}
			
			if(userlevel >= 3){
				btnThreeLock.SetActive(false);
				UIEventListener.Get (btnThree).onClick += onBtnClick; 
			}	
			
			if(userlevel >= 4){
				btnFourLock.SetActive(false);
				UIEventListener.Get (btnFour).onClick += onBtnClick; 
			}
			
			if(userlevel >= 5){
				btnFiveLock.SetActive(false);
				UIEventListener.Get (btnFive).onClick += onBtnClick; 
			}
			
			if(userlevel >= 6){
				btnSixLock.SetActive(false);
				UIEventListener.Get (btnSix).onClick += onBtnClick; 
			}
			
			if(userlevel >= 7){
				btnSevenLock.SetActive(false);
				UIEventListener.Get (btnSeven).onClick += onBtnClick; 
			}
			
			if(userlevel >= 8){
				btnEightLock.SetActive(false);
				UIEventListener.Get (btnEight).onClick += onBtnClick; 
			}
			
			if(userlevel >= 9){
				btnNineLock.SetActive(false);
				UIEventListener.Get (btnNine).onClick += onBtnClick; 
			}
			// Star objects are found at the levelObj name followed directly by the level digit,
			// then /starK/inner.
			GameObject Obj_l1_star1 = GameObject.Find(levelObj.gameObject.name+"1"+"/star1/inner");
			GameObject Obj_l1_star2 = GameObject.Find(levelObj.gameObject.name+"1"+"/star2/inner");
			GameObject Obj_l1_star3   = GameObject.Find(levelObj.gameObject.name+"1"+"/star3/inner");
			// All three stars start hidden, and the lNstar value then shows that many: 1, 2 or 3
			// light the first one, two or three stars, while any other value, including a missing
			// key, leaves all hidden. Example: l4star = 2 shows star1 and star2 of level 4.
			Obj_l1_star1.SetActive(false);
			Obj_l1_star2.SetActive(false);
			Obj_l1_star3.SetActive(false);
				//------------------------------
				
				//l1star
				if(PlayerPrefs.GetInt("l1star") == 1){
					Obj_l1_star1.SetActive(true);
					Obj_l1_star2.SetActive(false);
					Obj_l1_star3.SetActive(false);
				}
				//l1star 2
				if(PlayerPrefs.GetInt("l1star") == 2){
						Obj_l1_star1.SetActive(true);
					Obj_l1_star2.SetActive(true);
					Obj_l1_star3.SetActive(false);
				}
				//l1star3
				if(PlayerPrefs.GetInt("l1star") == 3){
						Obj_l1_star1.SetActive(true);
					Obj_l1_star2.SetActive(true);
					Obj_l1_star3.SetActive(true);
				}
				
					
				/////////l2
				GameObject Obj_l2_star1 = GameObject.Find(levelObj.gameObject.name+"2"+"/star1/inner");
				GameObject Obj_l2_star2 = GameObject.Find(levelObj.gameObject.name+"2"+"/star2/inner");
				GameObject Obj_l2_star3   = GameObject.Find(levelObj.gameObject.name+"2"+"/star3/inner");
				// Levels 2 to 9 repeat the level 1 pattern, each with its own lNstar key and star
				// objects.
				Obj_l2_star1.SetActive(false);
				Obj_l2_star2.SetActive(false);
				Obj_l2_star3.SetActive(false);
				//------------------------------
				
				//l2star
				if(PlayerPrefs.GetInt("l2star") == 1){
					Obj_l2_star1.SetActive(true);
					Obj_l2_star2.SetActive(false);
					Obj_l2_star3.SetActive(false);
				}
				//l2star 2
				if(PlayerPrefs.GetInt("l2star") == 2){
						Obj_l2_star1.SetActive(true);
					Obj_l2_star2.SetActive(true);
					Obj_l2_star3.SetActive(false);
				}
				//l2star3
				if(PlayerPrefs.GetInt("l2star") == 3){
						Obj_l2_star1.SetActive(true);
					Obj_l2_star2.SetActive(true);
					Obj_l2_star3.SetActive(true);
				}
			/////////l3
				GameObject Obj_l3_star1 = GameObject.Find(levelObj.gameObject.name+"3"+"/star1/inner");
				GameObject Obj_l3_star2 = GameObject.Find(levelObj.gameObject.name+"3"+"/star2/inner");
				GameObject Obj_l3_star3   = GameObject.Find(levelObj.gameObject.name+"3"+"/star3/inner");
				Obj_l3_star1.SetActive(false);
				Obj_l3_star2.SetActive(false);
				Obj_l3_star3.SetActive(false);
				//------------------------------
				
				//l3star
				if(PlayerPrefs.GetInt("l3star") == 1){
					Obj_l3_star1.SetActive(true);
					Obj_l3_star2.SetActive(false);
					Obj_l3_star3.SetActive(false);
				}
				//l3star 2
				if(PlayerPrefs.GetInt("l3star") == 2){
						Obj_l3_star1.SetActive(true);
					Obj_l3_star2.SetActive(true);
					Obj_l3_star3.SetActive(false);
				}
				//l3star3
				if(PlayerPrefs.GetInt("l3star") == 3){
						Obj_l3_star1.SetActive(true);
					Obj_l3_star2.SetActive(true);
					Obj_l3_star3.SetActive(true);
				}
			/////////l4
				GameObject Obj_l4_star1 = GameObject.Find(levelObj.gameObject.name+"4"+"/star1/inner");
				GameObject Obj_l4_star2 = GameObject.Find(levelObj.gameObject.name+"4"+"/star2/inner");
				GameObject Obj_l4_star3   = GameObject.Find(levelObj.gameObject.name+"4"+"/star3/inner");
				Obj_l4_star1.SetActive(false);
				Obj_l4_star2.SetActive(false);
				Obj_l4_star3.SetActive(false);
				//------------------------------
				
				//l4star
				if(PlayerPrefs.GetInt("l4star") == 1){
					Obj_l4_star1.SetActive(true);
					Obj_l4_star2.SetActive(false);
					Obj_l4_star3.SetActive(false);
				}
				//l4star 2
				if(PlayerPrefs.GetInt("l4star") == 2){
						Obj_l4_star1.SetActive(true);
					Obj_l4_star2.SetActive(true);
					Obj_l4_star3.SetActive(false);
				}
				//l4star3
				if(PlayerPrefs.GetInt("l4star") == 3){
						Obj_l4_star1.SetActive(true);
					Obj_l4_star2.SetActive(true);
					Obj_l4_star3.SetActive(true);
				}
			
			/////////l5
				GameObject Obj_l5_star1 = GameObject.Find(levelObj.gameObject.name+"5"+"/star1/inner");
				GameObject Obj_l5_star2 = GameObject.Find(levelObj.gameObject.name+"5"+"/star2/inner");
				GameObject Obj_l5_star3   = GameObject.Find(levelObj.gameObject.name+"5"+"/star3/inner");
				Obj_l5_star1.SetActive(false);
				Obj_l5_star2.SetActive(false);
				Obj_l5_star3.SetActive(false);
				//------------------------------
				
				//l5star
				if(PlayerPrefs.GetInt("l5star") == 1){
					Obj_l5_star1.SetActive(true);
					Obj_l5_star2.SetActive(false);
					Obj_l5_star3.SetActive(false);
				}
				//l5star 2
				if(PlayerPrefs.GetInt("l5star") == 2){
						Obj_l5_star1.SetActive(true);
					Obj_l5_star2.SetActive(true);
					Obj_l5_star3.SetActive(false);
				}
				//l5star3
				if(PlayerPrefs.GetInt("l5star") == 3){
						Obj_l5_star1.SetActive(true);
					Obj_l5_star2.SetActive(true);
					Obj_l5_star3.SetActive(true);
				}
			/////////l6
				GameObject Obj_l6_star1 = GameObject.Find(levelObj.gameObject.name+"6"+"/star1/inner");
				GameObject Obj_l6_star2 = GameObject.Find(levelObj.gameObject.name+"6"+"/star2/inner");
				GameObject Obj_l6_star3   = GameObject.Find(levelObj.gameObject.name+"6"+"/star3/inner");
				Obj_l6_star1.SetActive(false);
				Obj_l6_star2.SetActive(false);
				Obj_l6_star3.SetActive(false);
				//------------------------------
				
				//l6star
				if(PlayerPrefs.GetInt("l6star") == 1){
					Obj_l6_star1.SetActive(true);
					Obj_l6_star2.SetActive(false);
					Obj_l6_star3.SetActive(false);
				}
				//l6star 2
				if(PlayerPrefs.GetInt("l6star") == 2){
						Obj_l6_star1.SetActive(true);
					Obj_l6_star2.SetActive(true);
					Obj_l6_star3.SetActive(false);
				}
				//l6star3
				if(PlayerPrefs.GetInt("l6star") == 3){
						Obj_l6_star1.SetActive(true);
					Obj_l6_star2.SetActive(true);
					Obj_l6_star3.SetActive(true);
				}
			
			/////////l7
				GameObject Obj_l7_star1 = GameObject.Find(levelObj.gameObject.name+"7"+"/star1/inner");
				GameObject Obj_l7_star2 = GameObject.Find(levelObj.gameObject.name+"7"+"/star2/inner");
				GameObject Obj_l7_star3   = GameObject.Find(levelObj.gameObject.name+"7"+"/star3/inner");
				Obj_l7_star1.SetActive(false);
				Obj_l7_star2.SetActive(false);
				Obj_l7_star3.SetActive(false);
				//------------------------------
				
				//l7star
				if(PlayerPrefs.GetInt("l7star") == 1){
					Obj_l7_star1.SetActive(true);
					Obj_l7_star2.SetActive(false);
					Obj_l7_star3.SetActive(false);
				}
				//l7star 2
				if(PlayerPrefs.GetInt("l7star") == 2){
						Obj_l7_star1.SetActive(true);
					Obj_l7_star2.SetActive(true);
					Obj_l7_star3.SetActive(false);
				}
				//l7star3
				if(PlayerPrefs.GetInt("l7star") == 3){
						Obj_l7_star1.SetActive(true);
					Obj_l7_star2.SetActive(true);
					Obj_l7_star3.SetActive(true);
				}
				
			/////////l8
				GameObject Obj_l8_star1 = GameObject.Find(levelObj.gameObject.name+"8"+"/star1/inner");
				GameObject Obj_l8_star2 = GameObject.Find(levelObj.gameObject.name+"8"+"/star2/inner");
				GameObject Obj_l8_star3   = GameObject.Find(levelObj.gameObject.name+"8"+"/star3/inner");
				Obj_l8_star1.SetActive(false);
				Obj_l8_star2.SetActive(false);
				Obj_l8_star3.SetActive(false);
				//------------------------------
				
				//l8star
				if(PlayerPrefs.GetInt("l8star") == 1){
					Obj_l8_star1.SetActive(true);
					Obj_l8_star2.SetActive(false);
					Obj_l8_star3.SetActive(false);
				}
				//l8star 2
				if(PlayerPrefs.GetInt("l8star") == 2){
						Obj_l8_star1.SetActive(true);
					Obj_l8_star2.SetActive(true);
					Obj_l8_star3.SetActive(false);
				}
				//l8star3
				if(PlayerPrefs.GetInt("l8star") == 3){
						Obj_l8_star1.SetActive(true);
					Obj_l8_star2.SetActive(true);
					Obj_l8_star3.SetActive(true);
				}
			/////////l9
				GameObject Obj_l9_star1 = GameObject.Find(levelObj.gameObject.name+"9"+"/star1/inner");
				GameObject Obj_l9_star2 = GameObject.Find(levelObj.gameObject.name+"9"+"/star2/inner");
				GameObject Obj_l9_star3   = GameObject.Find(levelObj.gameObject.name+"9"+"/star3/inner");
				// Stars are set for all nine levels regardless of userlevel, so a locked level
				// still shows any saved stars.
				Obj_l9_star1.SetActive(false);
				Obj_l9_star2.SetActive(false);
				Obj_l9_star3.SetActive(false);
				//------------------------------
				
				//l9star
				if(PlayerPrefs.GetInt("l9star") == 1){
					Obj_l9_star1.SetActive(true);
					Obj_l9_star2.SetActive(false);
					Obj_l9_star3.SetActive(false);
				}
				//l9star 2
				if(PlayerPrefs.GetInt("l9star") == 2){
						Obj_l9_star1.SetActive(true);
					Obj_l9_star2.SetActive(true);
					Obj_l9_star3.SetActive(false);
				}
				//l9star3
				if(PlayerPrefs.GetInt("l9star") == 3){
						Obj_l9_star1.SetActive(true);
					Obj_l9_star2.SetActive(true);
					Obj_l9_star3.SetActive(true);
				}
					
		}
		
	}
	
	/// <summary>
	/// Loads the level whose number is the clicked object's name; int.Parse throws FormatException
	/// if the name is not an integer.
	/// </summary>
	void OnLevelOBJclk(GameObject obj)
	{
		levelClicked = int.Parse(obj.name);
		Application.LoadLevel("loadingPage");
	}
	
	
}
