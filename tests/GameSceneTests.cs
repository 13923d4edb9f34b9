/*
 * Drives the game scene through the menu and checks level activation, coin pickup and its effect,
 * crashes, tilt steering and the on-screen wheel. Play unlocks all nine levels, applies an
 * optional setting, taps a level and runs two frames before any check.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameSceneTests : Session
{
	/// <summary>Picks the level from the menu and runs the game scene's first frames.</summary>
	void Play(int level, string mode = "")
	{
		// Saving level 9 unlocks every level button, and the optional mode command runs before the
		// first frame.
		Run("pref level 9", mode, "frames 1", "tap mainPnl/startGame", "tap levels/" + level, "frames 2");
	}

	[Fact]
	public void LevelGenActivatesTheLevelPicked()
	{
		Play(2);
		for (int n = 1; n <= 9; n++)
			Assert.Equal(n == 2, At("level" + n).activeSelf);
	}

	[Fact]
	public void TheCarTakesTheCoinWhichLeavesAnEffectAndOtherObjectsPass()
	{
		Play(2);
		// A trigger from the block rather than the car must leave the coin in place.
		At("level2/coin").SendMessage("OnTriggerEnter", Get<Collider>("level2/block"));
		Run("frames 1");
		Assert.NotNull(At("level2/coin"));
		Run("touch level2/coin", "frames 1");
		Assert.Equal(50, PlayerPrefs.GetInt("score"));
		Assert.Null(At("level2/coin"));
		Assert.Equal("(0, 10, 0)", At("effect(Clone)").transform.position.ToString());
	}

	[Fact]
	public void TheEffectRemovesItself056SecondsAfterItStarts()
	{
		Play(2);
		// The effect survives 34 frames and is gone after the 35th.
		Run("touch level2/coin", "frames 34");
		Assert.NotNull(At("effect(Clone)"));
		Run("frames 1");
		Assert.Null(At("effect(Clone)"));
	}

	[Theory]
	[InlineData("", true)]
	[InlineData("pref gameMode 1", false)]
	public void TheCarShowsTheWheelUnlessInTiltModeAndResetsCurrentObj(string mode, bool wheel)
	{
		// A non-zero value beforehand shows that loading the scene resets currentObj.
		GameConstant.currentObj = 5;
		Play(2, mode);
		Assert.Equal(wheel, At("carStr").activeSelf);
		Assert.Equal(0, GameConstant.currentObj);
	}

	[Fact]
	public void ABlockEndsTheRun()
	{
		Play(2, "pref vib 1");
		// Setting vib 1 is what lets the crash call Handheld.Vibrate.
		string said = Run("hit level2/block");
		Assert.Equal(1, GameConstant.finishType);
		Assert.True(GameConstant.gameFinish);
		Assert.True(Get<Rigidbody>("player").isKinematic);
		Assert.True(At("scrPanel").activeSelf && At("scrPanel/crashScr").activeSelf);
		Assert.Contains("Handheld.Vibrate", said);
		Assert.All(new[] { "soundAcc", "breaksnd", "engineSnd" }, s => Assert.False(Get<AudioSource>("player/" + s).enabled));
		Assert.True(Get<AudioSource>("player/crashSnd").isPlaying);
	}

	[Fact]
	public void AnyOtherCollisionOnlyLogs()
	{
		Play(2);
		// These flags are static, so they are cleared here; the checks below then show that this
		// hit left them unset.
		GameConstant.finishType = 0;
		GameConstant.gameFinish = false;
		Assert.Contains("OnCollisionEntercoin", Run("hit level2/coin"));
		Assert.False(GameConstant.gameFinish);
		Assert.False(Get<Rigidbody>("player").isKinematic || At("scrPanel").activeSelf);
	}

	[Theory]
	[InlineData("0.37", 0.75f)]
	[InlineData("0.05", 0f)]
	[InlineData("0.9", 1f)]
	public void TiltSteersWithADeadZoneClampedToOne(string tilt, float hori)
	{
		Play(2, "pref gameMode 1");
		Run("tilt " + tilt + " 0", "frames 1");
		Assert.Equal(hori, Get<VehicleController>("player").hori, 4);
	}

	/// <summary>A touch on a circle of 50 round the wheel's centre, at degrees clockwise from the top.</summary>
	static string Touch(double degrees)
	{
		double rad = degrees * Math.PI / 180;
		// For example, Touch(0) gives "100 150" and Touch(90) gives "150 100"; the invariant
		// culture keeps a dot as the decimal separator in the command.
		return string.Format(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###}", 100 + 50 * Math.Sin(rad), 100 + 50 * Math.Cos(rad));
	}

	[Fact]
	public void TheWheelTurnsTheCarAndSpringsBackWhenReleased()
	{
		Play(2);
		// Pressing at the top of the wheel and dragging to 45 degrees clockwise gives hori 0.09,
		// which is 45 of the 500 degrees where the next test finds the wheel stops.
		Run("press carStr 100 150", "drag 150 150");
		Assert.Equal(-45, At("carStr").transform.rotation.eulerAngles.z, 3);
		Assert.Equal(0.09, Get<VehicleController>("player").hori, 4);
		Run("release", "frames 1");
		// One frame after release the wheel has only partly returned, and three more frames bring
		// it to 0.
		Assert.InRange(At("carStr").transform.rotation.eulerAngles.z, -45, -28);
		Run("frames 3");
		Assert.Equal(0, At("carStr").transform.rotation.eulerAngles.z);
		Assert.Equal(0, Get<rotateSteer>("carStr").wheelAngleScaledToOne);
		Assert.Equal(0, Get<VehicleController>("player").hori);
	}

	[Fact]
	public void TheWheelStopsAtItsMaximumAngle()
	{
		Play(2);
		Run("press carStr " + Touch(10));
		// Each step is clockwise and less than half a turn, adding 700 degrees to the press at 10,
		// which is more than the -500 the wheel holds at.
		Run(new[] { 170, 190, 350, 370, 530, 550, 710 }.Select(d => "drag " + Touch(d)).ToArray());
		Assert.Equal(-500, At("carStr").transform.rotation.eulerAngles.z, 3);
		Assert.Equal(1, Get<VehicleController>("player").hori, 4);
	}
}
