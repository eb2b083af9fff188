/*
 * Checks the ad banner and the splash: the banner requested at the top at start and hidden and
 * destroyed on quit, Android's own ad unit, and the splash's sound, its delayed animation and its
 * removal.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AdsAndSplashTests : Scene {

	[Fact]
	public void TheBannerIsRequestedAtTheTopAndGoesAtQuit() {
		Engine.Reset();
		List<string> changes = Play.Start();
		Assert.Contains("ad banner ios-banner-unit 320x50 Top", changes);
		Assert.Contains("ad request test devices test-device extras color_bg=a0c3e8,color_bg_top=8ebeee,"
			+ "color_border=a0c3e8,color_link=000000,color_text=626262,color_url=c31212", changes);
		changes = Do("quit");
		Assert.Contains("ad hidden", changes);
		Assert.Contains("ad destroyed", changes);
	}

	[Fact]
	public void AndroidTakesItsOwnAdUnit() {
		Engine.Reset();
		Application.platform = RuntimePlatform.Android;
		Assert.Contains("ad banner android-banner-unit 320x50 Top", Play.Start());
	}

	[Fact]
	public void TheSplashPlaysItsSoundThenItsAnimationAndIsGoneWhenTheClipEnds() {
		Engine.Reset();
		Assert.Contains("sound Splash", Play.Start());
		// Waits of 1.9 and then 0.2 s put the animation's start between 1.9 and 2.1 s after start,
		// and one more second finds the splash gone.
		Assert.DoesNotContain("animation Splash", Do("wait 1.9"));
		Assert.Equal(new[] { "animation Splash" }, Do("wait 0.2"));
		Assert.Equal(new[] { "gone Splash" }, Do("wait 1"));
	}
}
