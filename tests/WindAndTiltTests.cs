/*
 * Checks wind gusts and accelerometer tilt by driving the scene with Scene's text commands.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class WindAndTiltTests : Scene {

	[Fact]
	public void AGustPushesWhatIsInTheWindAreaForItsDurationThenReverses() {
		Do("hit Wind Ball");
		List<string> changes = new List<string>();
		// Waits one second at a time, for at most 41 seconds, until the gust's animation turns on.
		for (int second = 0; second < 41 && !changes.Contains("on WindAnimation"); second++) {
			changes = Do("wait 1");
		}
		Assert.Contains("off WindAnimation", Do("wait 5"));
		Rigidbody2D ball = Find("Ball").rigidbody2D;
		Assert.InRange(ball.velocity.x, 9.9f, 10.1f);
		// After a gust the animation is turned by 180 degrees and the force is reversed to -2.
		Assert.Equal(180, Find("WindAnimation").transform.eulerAngles.z);
		Assert.Equal(-2, Find("Wind").GetComponent<WindComponent>().windForce.x);

		Do("leave Wind Ball", "wait 45");
		Assert.InRange(ball.velocity.x, 9.9f, 10.1f);
	}

	[Fact]
	public void TiltSetsTheSidewaysGravityOnlyWithAnAccelerometer() {
		// A tilt of 0.5 gives a sideways gravity of 0.5 × 9.81 ≈ 4.91.
		Assert.Contains("gravity: (4.91, -9.81) scale 1", Do("tilt 0.5"));
		SystemInfo.supportsAccelerometer = false;
		Assert.Empty(Do("tilt 0.2"));
	}
}
