/*
 * Checks the objects that follow the ball, namely the shadow, the X2 label and the shine, and the
 * high-score text that runs by itself.
 */
using UnityEngine;
using Xunit;

public class FollowerTests : Scene {

	[Fact]
	public void ShadowAndLabelsFollowTheBallAndRotationsAreHeld() {
		Find("X2").SetActive(true);
		Find("Shadow").transform.rotation = new Quaternion(0, 0, 1, 0);
		Find("BallShine").transform.localRotation = new Quaternion(0, 0, 1, 0);
		Do("move Ball 0.3 0.1");
		// With the ball at (0.3, 0.1), the shadow takes its x and keeps y at -1.7, X2 sits 0.15
		// right of and above it, and both turned rotations (w 0) are put back to w 1.
		Assert.Equal(-1.7f, Find("Shadow").transform.position.y, 3);
		Assert.Equal(0.3f, Find("Shadow").transform.position.x, 3);
		Assert.Equal(0.45f, Find("X2").transform.position.x, 3);
		Assert.Equal(0.25f, Find("X2").transform.position.y, 3);
		Assert.Equal(1, Find("Shadow").transform.rotation.w);
		Assert.Equal(1, Find("BallShine").transform.localRotation.w);
	}

	[Fact]
	public void TheHighScoreTextDropsInFromAboveThenSwitchesItselfOff() {
		Find("HighScoreEffect").SetActive(true);
		Do("wait 1");
		Assert.InRange(Find("HighScoreEffect").guiText.pixelOffset.y, 100, 200);
		Assert.Contains("off HighScoreEffect", Do("wait 2.1"));
	}
}
