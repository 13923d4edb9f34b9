// The host's part, in place of the Unity editor's scenes and the device: lays out the menu scene
// (loaded at start) and the game scene "loadingPage" with the objects that the scripts' fields and
// names need, then runs frames and passes on typed taps, drags, tilt and collisions (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Game
{
	/// <summary>
	/// The object that received the last "press", so that later "drag" and "release" commands reach
	/// it wherever the touch moves; it is null after a release or after a press on a path with no
	/// active object.
	/// </summary>
	static GameObject pressed;

	public static void Main()
	{
		// Start has to come first: it registers the scene builders that LoadLevel looks up and
		// builds the menu, so commands run before it would find no objects.
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>Registers the scenes and loads the menu, with nothing saved yet.</summary>
	public static void Start()
	{
		// Clearing the saved values means every run begins with GetInt giving 0 and GetString
		// giving an empty string for any key.
		PlayerPrefs.DeleteAll();
		// The builders must be registered before LoadLevel, which only prints a message for an
		// unknown name and loads nothing.
		Engine.scenes["menu"] = Menu;
		Engine.scenes["loadingPage"] = LoadingPage;
		Application.LoadLevel("menu");
	}

	static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		// This is set after parenting, so x and y are relative to the parent and multiplied by the
		// parent's scale when the world position is read.
		go.transform.localPosition = new Vector3(x, y, 0);
		// An inactive object keeps itself and its children out of Start, Update and any Find that
		// leaves out inactive objects.
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, GameObject parent, float x = 0, float y = 0) where T : Component, new()
	{
		// The component is returned, not the object; callers reach the object through its
		// gameObject field.
		return Make(name, parent, x, y).AddComponent<T>();
	}

	/// <summary>A settings switch, with its "on" and "off" sprites.</summary>
	static GameObject Switch(string name, GameObject panel)
	{
		GameObject button = Make(name, panel);
		Add<UISprite>("on", button);
		Add<UISprite>("off", button);
		return button;
	}

	/// <summary>
	/// The menu under a UI root scaled as NGUI scales its root, so that the buttons' local start
	/// positions (MenuPage.set) lie off screen and funTween's world targets on it.
	/// </summary>
	static void Menu()
	{
		GameObject ui = Make("ui", null);
		// Every child's world offset is its local offset divided by 640. For example, startGame at
		// local (786.5433, -1141.83) sits at world (1.229, -1.784).
		ui.transform.localScale = new Vector3(1 / 640f, 1 / 640f, 1 / 640f);
		MenuPage menu = ui.AddComponent<MenuPage>();
		menu.mainPnl = Make("mainPnl", ui);
		menu.startGameBtn = Make("startGame", menu.mainPnl, 786.5433f, -1141.83f);
		menu.settingBtn = Make("setting", menu.mainPnl, 196.2495f, -1141.83f);
		menu.helpBtn = Make("help", menu.mainPnl, -319.8712f, -1141.83f);
		menu.moreGameBtn = Make("moreGameBtn", menu.mainPnl, 1972.1f, 644.2198f);

		// The panels other than mainPnl start inactive, so their buttons cannot be found or tapped
		// until a script activates the panel.
		menu.settingPnl = Make("settingPnl", ui, active: false);
		menu.soundBtn = Switch("soundBtn", menu.settingPnl);
		menu.musicBtn = Switch("musicBtn", menu.settingPnl);
		menu.vibrateBtn = Switch("vibrateBtn", menu.settingPnl);
		// Several objects are named "back" or "moreGames". A bare name finds the first active one
		// in scene order, so a path such as "settingPnl/back" picks a specific one.
		menu.backBtnsettingBtn = Make("back", menu.settingPnl);
		menu.moreGamesettingBtn = Make("moreGames", menu.settingPnl, 1627.9f, 647.0551f);

		menu.helpPnl = Make("helpPnl", ui, active: false);
		menu.helpPnl.AddComponent<help>().a = Make("hint", menu.helpPnl);
		menu.backBtnHelpBtn = Make("back", menu.helpPnl);
		menu.moregames2 = Make("moreGames", menu.helpPnl, 1636.8f, 644.2199f);

		menu.levelPnl = Make("levelPnl", ui, active: false);
		menu.levelObj = Make("levels", menu.levelPnl);
		for (int n = 1; n <= 9; n++) {
			// The levels are named "1" to "9" and spaced 200 apart in x. For example, n = 1 gives
			// -800, n = 5 gives 0 and n = 9 gives 800, which is -1.25 to 1.25 in world units under
			// the root's scale.
			GameObject level = Make(n.ToString(), menu.levelObj, (n - 5) * 200);
			Make("lock", level);
			GameObject stars = Make("levels" + n, level);
			for (int s = 1; s <= 3; s++)
				Make("inner", Make("star" + s, stars));
		}
		menu.backBtnLevelBtn = Make("back", menu.levelPnl);
		menu.moreGames3 = Make("moreGames", menu.levelPnl, 1059.526f, 642.6122f);

		menu.bgSnd = Add<AudioSource>("bgSnd", null).gameObject;

		// The objects below are roots outside the scaled UI root, so their local positions are
		// world positions.
		NEWCODING intro = Add<NEWCODING>("intro", null);
		intro.cloudO = Make("cloud", intro.gameObject);
		intro.apartment = Make("apartment", intro.gameObject);
		intro.car = Make("car", intro.gameObject);
		intro.Road = Make("road", intro.gameObject);
		intro.speedMeter = Make("speedMeter", intro.gameObject);
		intro.meterValue = Make("meterValue", intro.gameObject);
		intro.sound = Make("sound", intro.gameObject);
		intro.w = Make("w", intro.gameObject);

		onBtnclick play = Add<onBtnclick>("onBtnclick", null);
		play.playBtn = Make("playBtn", play.gameObject);
		play.play1Btn = Make("play1Btn", play.gameObject, active: false);
		// Both play scripts have a child named "playBtn". A bare "playBtn" finds the one under
		// onBtnclick, because that root was added earlier; "NewBehaviourScript/playBtn" reaches
		// the other.
		NewBehaviourScript play2 = Add<NewBehaviourScript>("NewBehaviourScript", null);
		play2.playBtn = Make("playBtn", play2.gameObject);
		play2.play1Btn = Make("play1Btn", play2.gameObject, active: false);

		AppIconCode icon = Add<AppIconCode>("appIcon", null);
		icon.img = Add<UITexture>("img1", icon.gameObject).gameObject;
	}

	/// <summary>
	/// The game scene: nine hidden levels, each with a coin and a block, the player's car and its
	/// steering wheel. The coin's effect is a prefab, outside the scene until instantiated.
	/// </summary>
	static void LoadingPage()
	{
		GameObject effect = Make("effect", null);
		effect.AddComponent<Destroy>();
		// Taking the effect out of the roots keeps Engine from running its scripts and keeps it
		// out of Find and show. Instantiate's copy is a new object, so it joins the scene.
		Engine.roots.Remove(effect);

		LevelGen levels = Add<LevelGen>("levelGen", null);
		levels.levelsPrefabs = new GameObject[9];
		for (int n = 1; n <= 9; n++) {
			// The nine levels are inactive roots; none runs or can be found until a script
			// activates it.
			GameObject level = levels.levelsPrefabs[n - 1] = Make("level" + n, null, active: false);
			Coin coin = Add<Coin>("coin", level, 0, 10);
			coin.effect = effect;
			coin.gameObject.AddComponent<Collider>();
			GameObject block = Make("block", level, 0, 30);
			block.tag = "block";
			block.AddComponent<Collider>();
		}

		GameObject player = Make("player", null);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		// The "touch" command passes this Collider to OnTriggerEnter; without it, that argument
		// would be null.
		player.AddComponent<Collider>();
		VehicleController car = player.AddComponent<VehicleController>();
		car.crashSnd = Add<AudioSource>("crashSnd", player);
		car.soundAcc = Add<AudioSource>("soundAcc", player).gameObject;
		car.breaksnd = Add<AudioSource>("breaksnd", player).gameObject;
		car.engineSnd = Add<AudioSource>("engineSnd", player).gameObject;
		car.scrPanel = Make("scrPanel", null, active: false);
		car.crashScr = Make("crashScr", car.scrPanel, active: false);

		// The wheel is a root at (100, 100), and this camera returns positions unchanged. Its
		// screen position is therefore also (100, 100), which is the point that press coordinates
		// are measured against.
		rotateSteer wheel = Add<rotateSteer>("carStr", null, 100, 100);
		wheel.camera = Add<Camera>("camera", null);
		wheel.vhCont = car;
		car.carStr = wheel.gameObject;
	}

	/// <summary>Runs one typed command.</summary>
	public static void Run(string line)
	{
		// Dropping empty entries means repeated spaces do not create empty words, and a blank line
		// does nothing.
		string[] word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		// A missing word (IndexOutOfRangeException) or an unparsable number (FormatException) is
		// reported as incomplete. Any other exception is not caught here.
		try {
			switch (word[0]) {
			case "pref":
				int number;
				// A value that parses as an int is stored as an int, and anything else as a
				// string. For example, "pref lvl 3" stores the int 3, while "pref lvl 3.5" stores
				// a string, which GetInt then reads as 0.
				if (int.TryParse(word[2], out number))
					PlayerPrefs.SetInt(word[1], number);
				else
					PlayerPrefs.SetString(word[1], word[2]);
				break;
			case "frames":
				// Each frame is 1/60 s, so "frames 60" advances Time.time by one second; a count
				// of zero or less runs nothing.
				for (int i = int.Parse(word[1]); i > 0; i--)
					Engine.Frame(1 / 60f);
				break;
			case "tap":
				Active(word[1])?.SendMessage("OnClick");
				break;
			case "press":
				pressed = Active(word[1]);
				// The touch position is set before OnPress, so the receiver can read where the
				// press landed.
				UICamera.lastTouchPosition = new Vector2(Number(word[2]), Number(word[3]));
				pressed?.SendMessage("OnPress", true);
				break;
			case "drag":
				Vector2 last = UICamera.lastTouchPosition;
				UICamera.lastTouchPosition = new Vector2(Number(word[1]), Number(word[2]));
				// The delta is the new position minus the previous one. For example, a press at
				// 100 100 followed by "drag 110 95" sends (10, -5). The position is updated even
				// when nothing is pressed.
				pressed?.SendMessage("OnDrag", new Vector2(UICamera.lastTouchPosition.x - last.x, UICamera.lastTouchPosition.y - last.y));
				break;
			case "release":
				pressed?.SendMessage("OnPress", false);
				pressed = null;
				break;
			case "tilt":
				// The tilt stays in place until the next "tilt" command, with z always 0.
				Input.acceleration = new Vector3(Number(word[1]), Number(word[2]), 0);
				break;
			case "hit":
				GameObject block = Active(word[1]);
				if (block != null)
					Active("player")?.SendMessage("OnCollisionEnter", new Collision { gameObject = block });
				break;
			case "touch":
				GameObject car = Active("player");
				if (car != null)
					Active(word[1])?.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
				break;
			case "show":
				// Passing true includes inactive objects, so hidden panels and levels can be
				// inspected.
				Show(word.Length > 1 ? GameObject.Find(word[1], true) : null, word.Length > 1 ? word[1] : null);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			Console.WriteLine("incomplete command: " + line);
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Active(string path)
	{
		GameObject go = GameObject.Find(path);
		if (go == null)
			Console.WriteLine("no active object at " + path);
		return go;
	}

	/// <summary>The object at that path (or the whole scene) and all under it, then the saved and static values.</summary>
	static void Show(GameObject top, string path)
	{
		// A path that matches nothing prints only this line, without the saved and static values.
		if (path != null && top == null) {
			Console.WriteLine("no object at " + path);
			return;
		}
		foreach (GameObject go in top != null ? Engine.Tree(top) : Engine.All()) {
			string at = go.name;
			// Walking up the parents builds the full path. For example, startGame is printed as
			// "ui/mainPnl/startGame".
			for (Transform t = go.transform.parent; t != null; t = t.parent)
				at = t.gameObject.name + "/" + at;
			Console.WriteLine(at + (go.activeSelf ? " active" : " inactive") + " position " + go.transform.position
				+ " rotation " + go.transform.rotation.eulerAngles + (go.tag != "Untagged" ? " tag " + go.tag : ""));
			// Only public instance fields of primitive type or of type Texture are listed, so
			// string and GameObject fields are left out. A texture is printed by its name, and a
			// null value as "none".
			foreach (Component c in go.GetComponents<Component>())
				Console.WriteLine("  " + c.GetType().Name + string.Concat(c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
					.Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(Texture))
					.Select(f => " " + f.Name + "=" + (f.GetValue(c) is Texture texture ? texture.name : f.GetValue(c) ?? "none"))));
		}
		Console.WriteLine("prefs:" + string.Concat(PlayerPrefs.All.Select(p => " " + p.Key + "=" + p.Value)));
		Console.WriteLine("scene " + Application.loadedLevelName + ", AudioListener.volume=" + AudioListener.volume
			+ ", MenuPage.levelClicked=" + MenuPage.levelClicked + ", GameConstant.currentObj=" + GameConstant.currentObj
			+ ", finishType=" + GameConstant.finishType + ", gameFinish=" + GameConstant.gameFinish);
	}
}
