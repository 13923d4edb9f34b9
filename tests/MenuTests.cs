/*
 * Exercises the menu scene: sound and music prefs, the buttons' slide-in, the level picker with
 * locks and stars, settings switches, the help hint, back buttons, store links, the intro and two
 * small button scripts. Each test gets a fresh game from Session and sets PlayerPrefs with pref
 * commands before the first frame.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Session
{
	/// <summary>
	/// Each pair holds a main-menu button and the panel it opens; the back-button and store-link
	/// tests share them.
	/// </summary>
	static readonly string[][] panels = { new[] { "startGame", "levelPnl" }, new[] { "setting", "settingPnl" }, new[] { "help", "helpPnl" } };

	[Fact]
	public void StartAppliesSoundAndMusicEveryFrameAndSlidesTheButtonsIn()
	{
		// The later pref changes take effect after one more frame, so these settings are reapplied
		// every frame, not only at start.
		Run("pref music 1", "pref snd 0", "frames 1");
		Assert.True(Get<AudioSource>("bgSnd").enabled);
		Assert.Equal(0, AudioListener.volume);
		Assert.NotNull(Get<UIEventListener>("mainPnl/startGame"));
		Run("frames 90");
		Assert.Equal(-0.488, At("mainPnl/startGame").transform.position.y, 3);
		Assert.Equal(1.25, At("mainPnl/moreGameBtn").transform.position.x, 3);
		Run("pref music 0", "pref snd 1", "frames 1");
		Assert.False(Get<AudioSource>("bgSnd").enabled);
		Assert.Equal(1, AudioListener.volume);
	}

	[Theory]
	[InlineData("pref level 3", 3)]
	[InlineData("", 0)]
	public void StartGameUnlocksTheLevelsUpToTheSavedOne(string saved, int unlocked)
	{
		Run(saved, "frames 1", "tap mainPnl/startGame");
		Assert.True(At("levelPnl").activeSelf);
		Assert.False(At("mainPnl").activeSelf);
		for (int n = 1; n <= 9; n++) {
			// Locked levels show their lock and get no listener, so a tap on them does nothing.
			Assert.Equal(n > unlocked, At("levels/" + n + "/lock").activeSelf);
			Assert.Equal(n <= unlocked, Get<UIEventListener>("levels/" + n) != null);
		}
	}

	[Fact]
	public void EachLevelShowsItsSavedStarsAndNoneOutOfRange()
	{
		Run("pref l1star 1", "pref l2star 2", "pref l3star 3", "pref l4star 4", "frames 1", "tap mainPnl/startGame");
		// These are the expected stars per level: l4star 4 is out of range and lights none, and
		// unsaved levels light none.
		int[] stars = { 1, 2, 3, 0, 0, 0, 0, 0, 0 };
		for (int n = 1; n <= 9; n++)
			for (int s = 1; s <= 3; s++)
				Assert.Equal(s <= stars[n - 1], At("levels" + n + "/star" + s + "/inner").activeSelf);
	}

	[Fact]
	public void AnUnlockedLevelLoadsTheGameOnceAndALockedOneIgnoresTaps()
	{
		MenuPage.levelClicked = 0;
		// After leaving and reopening the picker, a tap on locked level 3 must neither load a
		// scene nor set levelClicked.
		Run("pref level 2", "frames 1", "tap mainPnl/startGame", "tap levelPnl/back", "tap mainPnl/startGame", "tap levels/3");
		Assert.Equal(0, MenuPage.levelClicked);
		Assert.Equal("menu", Application.loadedLevelName);
		string said = Run("tap levels/2");
		// One log line shows the load ran once, even though the picker was opened twice.
		Assert.Single(Regex.Matches(said, "Game Object Name 2"));
		Assert.Equal(2, MenuPage.levelClicked);
		Assert.Equal("loadingPage", Application.loadedLevelName);
	}

	static bool SwitchOn(string button)
	{
		// Each switch has an on and an off sprite, and exactly one of them must be shown.
		bool on = Get<UISprite>("settingPnl/" + button + "/on").enabled;
		Assert.NotEqual(on, Get<UISprite>("settingPnl/" + button + "/off").enabled);
		return on;
	}

	[Fact]
	public void SettingsSwitchesFlipTheirSavedValuesBothWays()
	{
		Run("pref vib 1", "frames 1", "tap mainPnl/setting");
		Assert.True(At("settingPnl").activeSelf);
		Assert.False(At("mainPnl").activeSelf);
		Assert.False(SwitchOn("soundBtn"));
		Assert.False(SwitchOn("musicBtn"));
		Assert.True(SwitchOn("vibrateBtn"));

		Run("tap settingPnl/soundBtn", "tap settingPnl/musicBtn", "tap settingPnl/vibrateBtn");
		// Each tap flips its saved value: sound and music go from 0 to 1, and vibration from 1 to
		// 0.
		Assert.Equal(new[] { 1, 1, 0 }, new[] { "snd", "music", "vib" }.Select(PlayerPrefs.GetInt));
		Assert.True(SwitchOn("soundBtn") && SwitchOn("musicBtn"));
		Assert.False(SwitchOn("vibrateBtn"));
		// The listener volume lags the saved value by one frame.
		Assert.Equal(0, AudioListener.volume);
		Run("frames 1");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Get<AudioSource>("bgSnd").enabled);

		Run("tap settingPnl/soundBtn", "tap settingPnl/musicBtn", "frames 1");
		Assert.False(SwitchOn("soundBtn") || SwitchOn("musicBtn"));
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Get<AudioSource>("bgSnd").enabled);
	}

	[Fact]
	public void HelpShowsItsPanelWithTheHintSwingingBackAndForth()
	{
		Run("frames 1", "tap mainPnl/help", "frames 130");
		Assert.True(At("helpPnl").activeSelf);
		Assert.False(At("mainPnl").activeSelf);
		Assert.InRange(At("helpPnl/hint").transform.rotation.eulerAngles.z, 320, 324.01f);
		Run("frames 120");
		Assert.InRange(At("helpPnl/hint").transform.rotation.eulerAngles.z, 0, 4);
	}

	[Fact]
	public void BackFromEachPanelRestoresTheStartPositionsAndReplaysTheSlideIn()
	{
		Run("frames 90");
		foreach (string[] panel in panels) {
			Run("tap mainPnl/" + panel[0], "tap " + panel[1] + "/back");
			Assert.False(At(panel[1]).activeSelf);
			Assert.True(At("mainPnl").activeSelf);
			// Back returns the buttons to their start position, and the next 90 frames replay the
			// slide-in from there.
			Assert.Equal(-1141.83, At("mainPnl/startGame").transform.localPosition.y, 2);
			Run("frames 90");
			Assert.Equal(-0.488, At("mainPnl/startGame").transform.position.y, 3);
		}
	}

	[Fact]
	public void EveryMoreGamesButtonOpensTheStoreSearch()
	{
		const string link = "OpenURL: market://search?q=pub:Example+Studio";
		Assert.Contains(link, Run("frames 1", "tap mainPnl/moreGameBtn"));
		foreach (string[] panel in panels) {
			Run("tap mainPnl/" + panel[0]);
			// A single match shows that each moreGames tap opens the link once.
			Assert.Single(Regex.Matches(Run("tap " + panel[1] + "/moreGames"), Regex.Escape(link)));
			Run("tap " + panel[1] + "/back");
		}
	}

	[Fact]
	public void IntroSlidesItsObjectsLeftAfterTheDelayWhileWRocks()
	{
		string[] slid = { "cloud", "apartment", "car", "road", "speedMeter", "meterValue", "sound" };
		Run("frames 100");
		// After 100 frames the objects are still at x 0, and by 180 frames they have moved to x
		// -1.
		Assert.All(slid, name => Assert.Equal(0, At("intro/" + name).transform.position.x));
		Run("frames 35");
		// After 135 frames w's x rotation is near 1800, and after 255 frames it is back near 0.
		Assert.InRange(At("intro/w").transform.rotation.eulerAngles.x, 1795, 1800.01f);
		Run("frames 45");
		Assert.All(slid, name => Assert.Equal(-1, At("intro/" + name).transform.position.x, 3));
		Run("frames 75");
		Assert.InRange(At("intro/w").transform.rotation.eulerAngles.x, 0, 5);
	}

	[Fact]
	public void OnBtnclickSwapsPlayForPlay1AndPlay1DoesNothing()
	{
		// Both taps happen in one session, so tapping play1Btn must leave the state exactly as
		// playBtn's tap left it.
		foreach (string button in new[] { "playBtn", "play1Btn" }) {
			Run("frames 1", "tap onBtnclick/" + button);
			Assert.True(At("onBtnclick/play1Btn").activeSelf);
			Assert.False(At("onBtnclick/playBtn").activeSelf);
		}
	}

	[Fact]
	public void NewBehaviourScriptShowsPlay1()
	{
		// Unlike onBtnclick, this script leaves playBtn shown after its tap.
		Run("frames 1", "tap NewBehaviourScript/playBtn");
		Assert.True(At("NewBehaviourScript/play1Btn").activeSelf);
		Assert.True(At("NewBehaviourScript/playBtn").activeSelf);
	}
}
