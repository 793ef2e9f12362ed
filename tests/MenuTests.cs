/*
 * Loads the first scene with Open(0) and clicks buttons by name on the mainmenu and guimenu
 * handlers. The checks cover which canvases and objects show, whether the play buttons are
 * enabled, the saved optSteering pref, the audio volume and clips, and the scene or quit state
 * each flow ends in.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void EscapeOpensTheRateWindowThenLaterTheExitWindowWhoseYesQuits() {
		Open(0);
		Run("key Escape");
		Assert.True(Get<Canvas>("RateWindow").enabled);
		Run("click mainmenu later");
		Assert.False(Get<Canvas>("RateWindow").enabled);
		Assert.True(Get<Canvas>("ExitWindow").enabled);
		Run("click mainmenu Nopressed");
		Assert.False(Get<Canvas>("ExitWindow").enabled);
		// Quitting takes exit, then later to pass the rate window, then yespressed.
		Run("click mainmenu exit", "click mainmenu later", "click mainmenu yespressed");
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void MainMenuRatesSavesTheSteeringAndOpensTheShowroom() {
		Open(0);
		Assert.Contains("open https://play.google.com/store/apps/details", Run("click mainmenu ratewind1"));
		Assert.True(Get<Canvas>("RateWindow").enabled);
		// PlayButton stays disabled while the rate window is open. Choosing a steering option in
		// settings enables it again and saves the choice.
		Assert.False(Get<Button>("PlayButton").enabled);
		Run("click mainmenu back");
		Assert.False(Get<Canvas>("RateWindow").enabled);
		Run("click mainmenu settings", "click mainmenu optTilt");
		Assert.True(Get<Button>("PlayButton").enabled);
		Assert.Contains("optSteering = Tilt", Run("prefs"));
		Run("click mainmenu play");
		Assert.Equal("InAppPurchase", Host.Scene);
	}

	[Fact]
	public void GuiMenuTogglesSoundAndRunsItsQuitAndSettingsFlows() {
		Open(0);
		Run("click guimenu triggerAudio");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("off", Get<Image>("Volume").sprite.name);
		Run("click guimenu triggerAudio");
		Assert.Equal("on", Get<Image>("Volume").sprite.name);
		Run("click guimenu ExitGame", "click guimenu noRate");
		Assert.False(Active("RateUs"));
		Assert.True(Active("QuitMenu"));
		Assert.False(Get<Button>("GuiPlay").enabled);
		Run("click guimenu NoPress", "click guimenu settings");
		Assert.False(Active("QuitMenu"));
		Assert.True(Get<Canvas>("Settings").enabled);
		Run("click guimenu optSteer");
		Assert.False(Get<Canvas>("Settings").enabled);
		Assert.True(Get<Button>("GuiPlay").enabled);
		Assert.Contains("optSteering = Steer", Run("prefs"));
		var audio = Get<AudioSource>("guimenu");
		Run("click guimenu moreApps");
		// moreApps plays the touch clip, and 0.2 s later the menu music is back.
		Assert.Equal("touch", audio.clip.name);
		Run("wait 0.2");
		Assert.Equal("menu music", audio.clip.name);
		Run("click guimenu PlayGame");
		Assert.Equal("InAppPurchase", Host.Scene);
	}
}
