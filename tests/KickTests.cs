/*
 * Checks kicks: a tap on the ball pushes it, spins it, plays effects and scores, while misses and
 * stopped time give no point.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class KickTests : Scene {

	[Fact]
	public void TapOnTheBallKicksItFromTheHitOffsetAndScores() {
		// 12 px right of the ball's centre is 0.03 world units.
		List<string> changes = Do("tap 252 320");

		Rigidbody2D ball = Find("Ball").rigidbody2D;
		// The hit is 0.03 right of the centre, and the ball goes left at 0.6 and up at 3 and spins
		// at 15, with the particles at the hit's x.
		Assert.Equal(-0.6f, ball.velocity.x, 3);
		Assert.Equal(3f, ball.velocity.y, 3);
		Assert.Equal(15f, ball.angularVelocity, 3);
		Assert.Equal(0.03f, Find("KickParticles").transform.position.x, 3);
		Assert.NotEqual(1f, Find("BallShine").transform.localScale.x);
		Assert.Contains(changes, change => change.StartsWith("sound KickSound"));
		Assert.Contains("particles KickParticles", changes);
		Assert.Contains("sound CrowdCheer", changes);
		Assert.Contains("on Confetti1", changes);
		Assert.Equal(1, Controller.GetCurrentScore());
		Do("click 240 320");
		Assert.Equal(2, Controller.GetCurrentScore());
	}

	[Fact]
	public void NoPointForATapOffTheBallOrWhilePauseOrHelpStopsTime() {
		// Taps at y 500 and x 100 miss, and later taps come while P or HelpX3 holds time at zero.
		Do("tap 240 500", "click 100 320");
		Do("key P", "wait 1", "tap 240 320");
		Do("key Escape");
		Find("HelpX3").SetActive(true);
		Do("tap 240 320");
		Assert.Equal(0, Controller.GetCurrentScore());
	}
}
