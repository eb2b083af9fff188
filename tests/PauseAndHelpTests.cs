/*
 * Checks the pause menu and the help screens, read from the recorded GUI passes and the time
 * scale. It covers opening the menu by icon, P, Menu and Escape, and resuming with the time scale
 * the menu found. It also checks the music and sound levels, the pages opened for RATE and
 * CONTACT, the icon hidden near the ball, and the help flags stored in the prefs.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class PauseAndHelpTests : Scene {

	/// <summary>
	/// Both toggles are drawn off because they show which level control is open, not whether sound
	/// is on.
	/// </summary>
	private const string Menu = "gui: box MenuBackground | button RESUME | toggle off MUSIC | toggle off SOUND | button RATE | button ABOUT | button CONTACT | button QUIT";

	[Fact]
	public void TheMenuIconPausesAfterTheEnterSoundAndResumeRestartsTime() {
		List<string> changes = Do("tap 420 740");
		Assert.Contains("sound PauseMenu", changes);
		Assert.Equal(1, Time.timeScale);
		// Right after the tap the time scale is still 1 while the enter sound plays; it reaches 0
		// only by 0.3 s.
		changes = Do("wait 0.3");
		Assert.Contains("time scale: 0", changes);
		Assert.Contains(Menu, changes);
		Assert.True(AudioListener.pause);
		Assert.Contains("time scale: 1", Do("press RESUME"));
		Assert.False(AudioListener.pause);
		// Once the menu closes, the next GUI pass draws no control.
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void PAndMenuKeysPauseAndQuitSavesThePrefs() {
		string file = Path.GetTempFileName();
		PlayerPrefs.file = file;
		// The tap scores the one point saved as the high score, and P pressed twice pauses and
		// resumes.
		Do("tap 240 320", "key P", "wait 1", "key P");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains(Menu, Do("key Menu", "wait 1", "press QUIT"));
		Assert.True(Engine.quit);
		Assert.Contains(GameConstants.HIGHSCORE_PREF_KEY + "=1", File.ReadAllLines(file));
		File.Delete(file);
	}

	[Fact]
	public void EscapeWithAboutOpenClosesAboutFirst() {
		Do("key P", "wait 1", "press ABOUT");
		// A swipe of 5 scrolls the About view to 50, and the scroll is the first change.
		Assert.Contains("scroll 50", Do("swipe 5")[0]);
		Assert.Contains(Menu, Do("key Escape"));
		Assert.Equal(0, Time.timeScale);
		// The first Escape closes About but keeps time stopped; only the second one resumes.
		Do("key Escape");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ResumeRestoresTheTimeScaleSavedAtPause() {
		Time.timeScale = 0.5f;
		Do("key P", "wait 1", "key Escape");
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void MusicAndSoundLevelsStopAtTheirBounds() {
		Do("key P", "wait 1", "press MUSIC");
		// Twelve presses are more than the steps there are, so the loop reaches the bound; at the
		// top level the music's volume reads 0.9.
		for (int i = 0; i < 12; i++) {
			Do("press +");
		}
		// The levels stop at 1.8: a step from there would pass 2.
		Assert.Equal(0.9f, Find("Music").audio.volume, 3);
		for (int i = 0; i < 12; i++) {
			Do("press -");
		}
		// The minus presses stop at about zero, never below it.
		Assert.InRange(Find("Music").audio.volume, 0, 0.001f);
		Do("press MUSIC", "press SOUND");
		for (int i = 0; i < 12; i++) {
			Do("press +");
		}
		Assert.Equal(1.8f, Find("Ground").audio.volume, 3);
	}

	[Fact]
	public void RateOpensTheStorePageOnAndroidAndTheWebPageElsewhere() {
		Do("key P", "wait 1");
		Assert.Contains("open http://www.ralrora.example/redirectAppStoreRateFicks.html", Do("press RATE"));
		Assert.Contains("open http://www.ralrora.example/#contact", Do("press CONTACT"));
		// The page RATE opens changes with the platform, so the test switches to Android after the
		// first press.
		Application.platform = RuntimePlatform.Android;
		Assert.Contains("open http://play.google.com/store/apps/details?id=com.ralrora.footballtouches", Do("press RATE"));
	}

	[Fact]
	public void ABounceScriptTakesANewSoundLevelAtItsNextHit() {
		Do("key P", "wait 1", "press SOUND", "press -", "press -", "press RESUME");
		Assert.True(Find("Ground").audio.mute);
		Do("tap 240 320", "hit Ball Ground");
		// The sound is still muted after RESUME; the volume 0.6 * 0.2 * 3 = 0.36 and unmuting come
		// only with the next bounce.
		Assert.Equal(0.6f * 0.2f * 3, Find("Ground").audio.volume, 3);
		Assert.False(Find("Ground").audio.mute);
	}

	[Fact]
	public void TheMenuIconHidesWhileTheBallIsNearIt() {
		// Moving the ball to (0.4, 0.7) hides the icon, so a tap there gives no change; at (0,
		// -0.2) the icon shows again.
		Assert.Contains("off MenuIcon", Do("move Ball 0.4 0.7"));
		Assert.Empty(Do("tap 420 740"));
		Assert.Contains("on MenuIcon", Do("move Ball 0 -0.2"));
	}

	[Fact]
	public void AHelpStopsTimeUntilOkWhichStoresItsFlag() {
		Find("BalloonX2").SetActive(true);
		List<string> changes = Do("hit Ball BalloonX2");
		Assert.Contains("gui: box X2 | image HelpX2Image | label Every kick scores 2. | button Ok", changes);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("off HelpX2", Do("press Ok"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.HELP_X2_PREF_KEY));
	}

	[Fact]
	public void OkRestoresTheTimeScaleTheHelpFound() {
		Time.timeScale = 0.5f;
		Find("HelpPipe").SetActive(true);
		Do("press Ok");
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void AHelpAlreadySeenClosesAtOnceAndLeavesTimeRunning() {
		// With the help's flag already stored, switching it on leaves it off at once and time
		// never stops.
		StartWith((GameConstants.HELP_SPRING_PREF_KEY, 1));
		Find("HelpSpring").SetActive(true);
		Assert.False(Find("HelpSpring").activeSelf);
		Assert.Equal(1, Time.timeScale);
	}
}
