/*
 * Drives the gameplay scene through Play's text commands (touch, hit, wait, click, axis) and
 * checks which objects are active, where they sit, what the UI texts read and what gets printed.
 * Each test starts with Level(i), which opens the level select and taps the button labelled i+1.
 * Coins are seeded with PlayerData.AddCurrency before loading, so the panels show the seed plus
 * any reward.
 */
using MadLevelManager;
using SIS;
using UnityEngine;
using Xunit;

public class LevelTests : Play {
	/// <summary>The rotation that faces from the object toward the target.</summary>
	static Quaternion Aim(string from, string target) {
		// A temporary transform at the source, turned with LookAt, gives the exact rotation an
		// aimed pointer would have, so tests can compare rotations with Equal.
		var probe = new GameObject("probe").transform;
		probe.position = Obj(from).transform.position;
		probe.LookAt(Obj(target).transform);
		return probe.rotation;
	}

	[Fact]
	public void LevelStartsWithTheChosenHelicopterAndLevelOnly() {
		// Setting count to 2 before loading selects the helicopter: only Heli 2 ends up active,
		// and it is placed at level 8's Start8 point.
		inappurchase.count = 2;
		Level(8);
		Assert.Equal("gameplay", Host.Scene);
		Assert.Equal("8", MadLevel.arguments);
		Assert.Equal(new[] { "Heli 2" }, ActiveNames("Heli "));
		Assert.Equal(new[] { "LevelRoot8" }, ActiveNames("LevelRoot"));
		Assert.Equal(Obj("Start8").transform.position, Obj("Heli 2").transform.position);
	}

	[Fact]
	public void InterstitialShowsOnEveryThirdLevelUnlessAdsAreRemoved() {
		// Indices 6, 0 and 3 show an interstitial and 7 does not. The refused no_ads purchase
		// leaves ads on; only an entry in DBManager.purchased turns them off.
		Assert.Contains("interstitial at placement 0", Level(6));
		Assert.DoesNotContain("interstitial", Level(7));
		Assert.Contains("purchase of no_ads refused", Run("click gameplay RemoveAds"));
		Assert.Contains("interstitial", Level(0));
		DBManager.purchased.Add("no_ads");
		Assert.DoesNotContain("interstitial", Level(3));
	}

	[Fact]
	public void AxesDriveTheHelicopterUntilAPickHaltsIt() {
		Level(0);
		var heli = Obj("Heli 0").transform;
		// Holding Mouse Y at 1 for one second must carry the helicopter past z 5 and above y 14.
		Run("axis Mouse Y 1", "wait 1");
		Assert.True(heli.position.z > 5 && heli.position.y > 14);
		var rotation = heli.rotation;
		// Both axes are released here, so the later unchanged position cannot come from held
		// input.
		Run("axis Mouse X 1", "wait 0.5", "axis Mouse X 0", "axis Mouse Y 0");
		Assert.NotEqual(rotation, heli.rotation);
		Run("touch Heli 0 pickZone", "wait 0.6");
		var position = heli.position;
		Run("wait 1");
		Assert.Equal(position, heli.position);
	}

	[Fact]
	public void FireLevelHoldsAtTheWateringPointThenPaysFiveHundred() {
		// The 100 seeded coins plus the 500 reward give the 600 shown, and a time scale of 0 shows
		// that time is frozen behind the success panel.
		PlayerData.AddCurrency(100);
		Level(1);
		// Three seconds after Destination1, the helicopter is held at WateringPosition2 with Fire1
		// still burning; 3.1 more seconds put the fire out.
		Run("touch Heli 0 Destination1", "wait 3");
		Assert.True(Active("Water0"));
		Assert.True(Active("Fire1"));
		Assert.Equal(Obj("WateringPosition2").transform.position, Obj("Heli 0").transform.position);
		Run("wait 3.1");
		Assert.False(Active("Fire1"));
		Assert.True(Active("Success"));
		Assert.Equal("600", Text("SuccessCoins"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AidLevelFiveDropsAllThreePacksThenSucceeds() {
		Level(5);
		// Packs appear one at a time: the first on arrival, the second after 4.1 s and the third 3
		// s later, and success comes only after a further 8 s.
		Run("touch Heli 0 Destination5");
		Assert.Equal(new[] { "FoodPack5.0" }, ActiveNames("FoodPack"));
		Run("wait 4.1");
		Assert.Equal(new[] { "FoodPack5.0", "FoodPack5.1" }, ActiveNames("FoodPack"));
		Run("wait 3");
		Assert.Equal(3, ActiveNames("FoodPack").Length);
		Assert.False(Active("Success"));
		Run("wait 8");
		Assert.True(Active("Success"));
	}

	[Fact]
	public void ContainerGoesToTheSecondPointWhereThePointerTurns() {
		Level(9);
		// The pointer first aims at Destination9, then turns to SecDestination3 once Container9 is
		// parented under Heli 0.
		Assert.Equal(Aim("Pointer", "Destination9"), Obj("Pointer").transform.rotation);
		Run("touch Heli 0 Destination9");
		Assert.Same(Obj("Heli 0").transform, Obj("Container9").transform.parent);
		Assert.True(Active("SecDestination3"));
		Assert.Equal(Aim("Pointer", "SecDestination3"), Obj("Pointer").transform.rotation);
		Run("touch Heli 0 SecDestination3", "wait 1.1");
		Assert.True(Active("Success"));
	}

	[Fact]
	public void LadderRescueLiftsTheSurvivorThenDeliversHer() {
		Level(12);
		// 5.6 s after arrival, the fire is out and the ladder hangs at LadderPoint0. The main
		// camera's VehicleCamera is off, and the camera has moved to SecCamera's position.
		Run("touch Heli 0 Destination12", "wait 5.6");
		Assert.False(Active("Fire12"));
		Assert.True(Active("Ladder"));
		Assert.Equal(Obj("LadderPoint0").transform.position, Obj("Ladder").transform.position);
		Assert.False(Get<VehicleCamera>("MainCamera").enabled);
		Assert.Equal(Obj("SecCamera").transform.position, Obj("MainCamera").transform.position);
		// The survivor hitting LadderTop sets CharHandler.isReachedUp; 4 s later sheeda and the
		// ladder are both hidden.
		Run("wait 3", "hit sheeda LadderTop");
		Assert.True(CharHandler.isReachedUp);
		Assert.True(Active("sheeda"));
		Run("wait 4");
		Assert.False(Active("sheeda"));
		Assert.False(Active("Ladder"));
		Run("touch Heli 0 SecDestination1", "wait 1.1");
		Assert.True(Active("Success"));
	}

	[Fact]
	public void LevelsSeventeenToNineteenLowerTheLadderAtOnce() {
		// Only level 17 is exercised here: the ladder is out on arrival, with no wait, while
		// Fire17 still burns.
		Level(17);
		Run("touch Heli 0 Destination17");
		Assert.True(Active("Ladder"));
		Assert.True(Active("Fire17"));
	}

	[Fact]
	public void LandingOnTheHelipadPlaysTheLandingThenSucceeds() {
		Level(2);
		// Touching the helipad swaps MainCamera for AnimCamera and activates AnimHeli0; after 3.6
		// s, success shows and Heli 0 is hidden.
		Run("touch Heli 0 Helipad");
		Assert.True(Active("AnimCamera"));
		Assert.False(Active("MainCamera"));
		Assert.True(Active("AnimHeli0"));
		Run("wait 3.6");
		Assert.True(Active("Success"));
		Assert.False(Active("Heli 0"));
	}

	[Fact]
	public void CrashShowsTheFailurePanelThenRestartAndMainMenu() {
		// With 700 coins seeded, the failure panel shows 700, so a crash pays nothing. Fun_Restart
		// reloads with argument 3.
		PlayerData.AddCurrency(700);
		Level(3);
		Run("hit Heli 0 Ground");
		Assert.True(Active("Failure"));
		Assert.False(Active("OnScreen"));
		Assert.Equal("700", Text("FailureCoins"));
		Run("click gameplay Fun_Restart");
		Assert.Equal("3", MadLevel.arguments);
		Assert.False(Active("Failure"));
		Run("click gameplay Mainmenu");
		Assert.Equal("MainMenu", Host.Scene);
	}

	[Fact]
	public void PauseFreezesTheTimerAndPendingDelays() {
		PlayerData.AddCurrency(250);
		Level(0);
		Assert.Equal("250", Text("Coins"));
		// The timer reads 2 one second after the touch and stays there through 10 s of pause.
		// Success is due 6 s after the touch (see the 6.1 s wait in the sound test), yet it
		// arrives only after 1 + 5 unpaused seconds, when the timer shows 7.
		Run("touch Heli 0 Destination0", "wait 1", "click Heli 0 PauseButton");
		var shown = Text("Time");
		Assert.Equal("2", shown);
		Assert.True(Active("Pause"));
		Run("wait 10");
		Assert.Equal(shown, Text("Time"));
		Assert.False(Active("Success"));
		Run("click Heli 0 Play_Button", "wait 5");
		Assert.True(Active("Success"));
		Assert.Equal("7", Text("Time"));
	}

	[Fact]
	public void NextLevelMarksTheLevelCompletedAndLoadsTheNext() {
		Level(0);
		// Level index 0 is stored as Level 1: after Fun_NextLevel and 2.1 s, the arguments read 1
		// and the prefs hold level_Level 1_completed = 1.
		Run("touch Heli 0 Helipad", "wait 3.6", "click gameplay Fun_NextLevel", "wait 2.1");
		Assert.Equal("1", MadLevel.arguments);
		Assert.Contains("level_Level 1_completed = 1", Run("prefs"));
	}

	[Fact]
	public void AfterTheLastLevelNextReturnsToTheLevelSelect() {
		Level(19);
		Run("touch Heli 0 Helipad", "wait 3.6");
		// On the last level, both link buttons print an open command, and Next leads to the
		// madlevel scene instead of another level.
		Assert.Contains("open https://", Run("click gameplay RateUsURL"));
		Assert.Contains("open https://", Run("click Heli 0 fbLink"));
		Run("click gameplay Fun_NextLevel", "wait 2.1");
		Assert.Equal("madlevel", Host.Scene);
	}

	[Fact]
	public void PassengerIsPickedUpAndDroppedOff() {
		Level(0);
		// One frame after the pickup zone, PassengerCamera takes over and HeliControls hide. The
		// passenger reaches PassengerTarget within 2 s, with z between 35 and 35.2 at the halfway
		// point.
		Run("touch Heli 0 pickpatientZone", "frames 1");
		Assert.True(Active("PassengerCamera"));
		Assert.False(Active("HeliControls"));
		Run("wait 1");
		Assert.InRange(Obj("Passenger").transform.position.z, 35f, 35.2f);
		Run("wait 1");
		Assert.Equal(Obj("PassengerTarget").transform.position, Obj("Passenger").transform.position);
		Run("touch Passenger Heli 0");
		Assert.True(Active("MainCamera"));
		Assert.False(Active("PassengerCamera"));
		Assert.True(Active("HeliControls"));
		// 11 s after endZone, DropPatient is active and the passenger stands at
		// PassengerDropTarget.
		Run("touch Heli 0 endZone", "wait 11");
		Assert.True(Active("DropPatient"));
		Assert.Equal(Obj("PassengerDropTarget").transform.position, Obj("Passenger").transform.position);
	}

	[Fact]
	public void EndPanelsPlayTheWinOrFailSoundFromResources() {
		Level(0);
		// SoundEffects starts silent and plays Sounds/win 6.1 s after Destination0. After Level(0)
		// reloads the scene, the component is looked up again before Sounds/fail is checked one
		// frame after a crash.
		var audio = Get<AudioSource>("SoundEffects");
		Assert.False(audio.isPlaying);
		Run("touch Heli 0 Destination0", "wait 6.1");
		Assert.Equal("Sounds/win", audio.clip.name);
		Assert.True(audio.isPlaying);
		Level(0);
		Run("hit Heli 0 Ground", "frames 1");
		Assert.Equal("Sounds/fail", Get<AudioSource>("SoundEffects").clip.name);
	}
}
