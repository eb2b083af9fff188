/*
 * Checks the placement fitted to the screen, the renderers' sorting layers, and that the
 * confetti's emission rate is held.
 */
using UnityEngine;
using Xunit;

public class LayoutTests : Scene {

	private static void AssertLayer(string name, string layer, int order) {
		Renderer renderer = Find(name).GetComponent<Renderer>();
		Assert.Equal(layer, renderer.sortingLayerName);
		Assert.Equal(order, renderer.sortingOrder);
	}

	[Fact]
	public void TheSceneIsLaidOutForTheScreen() {
		// Two world units high on a 480x800 screen are 1.2 wide.
		Assert.Equal(-0.6f, Find("LeftWall").transform.position.x, 3);
		Assert.Equal(0.6f, Find("RightWall").transform.position.x, 3);
		Assert.Equal(0.48f, Find("RightPost").transform.position.x, 3);
		// 1.2 / 1.14 is about 1.053, which stretches the ground to the 1.2 units of the screen's
		// width.
		Assert.Equal(1.2f / 1.14f, Find("Ground").transform.localScale.x, 3);
		Assert.Equal(-20, Find("ScoreText").guiText.pixelOffset.y);
		AssertLayer("Scoreboard", "Scoreboards", 2);
		AssertLayer("KickParticles", "Ball", 1);
		AssertLayer("GroundParticles", "Ground", 2);
		AssertLayer("Ball", "BallTrail", 0);

		ParticleSystem confetti = Find("Confetti1").particleSystem;
		// A rate of 5 set by hand is back at 30 after a 0.1 s wait.
		confetti.emissionRate = 5;
		Do("wait 0.1");
		Assert.Equal(30, confetti.emissionRate);
	}
}
