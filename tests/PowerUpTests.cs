/*
 * Checks the power-ups started from balloons: their arrival and pop, the multipliers that replace
 * and time out each other, low gravity, the pipe, the camera shake, the spring and the bottles.
 * Each one is started by switching its object on and waiting a short time. The tests then read the
 * positions, velocities and saved values, and check that each one switches itself off after its
 * time.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PowerUpTests : Scene {

	/// <summary>
	/// Switches the object on and returns the changes of one 0.1 s wait, in which it starts.
	/// </summary>
	private static List<string> Start(string powerUp) {
		Find(powerUp).SetActive(true);
		return Do("wait 0.1");
	}

	[Fact]
	public void ABalloonComesDropsAndWhenHitStartsItsPowerUpWithItsHelp() {
		Assert.Contains("off Balloon(Clone)", Do("hit Bottom Balloon(Clone)"));
		// Substring(3) drops the "on " of the change, and the new balloon must arrive within 30 s.
		string balloon = Do("wait 30").Find(change => change.StartsWith("on Balloon")).Substring(3);
		Vector3 position = Find(balloon).transform.position;
		Assert.InRange(Mathf.Abs(position.x), 0.1f, 0.4f);
		Assert.True(position.y < 1.1f);

		List<string> changes = Do("hit Ball " + balloon);
		// Dropping the seven letters of "Balloon" gives the power-up's name, so BalloonX2 gives
		// X2.
		string powerUp = balloon.Substring(7);
		Assert.Contains("off " + balloon, changes);
		Assert.Contains("sound BalloonPop", changes);
		Assert.Contains("particles BalloonPop", changes);
		Assert.Contains("on " + powerUp, changes);
		Assert.Contains("on Help" + powerUp, changes);
		Assert.Contains("off Ball", Do("hit Bottom Ball"));
	}

	[Fact]
	public void APoppedBalloonSwitchesOffWhateverHitsIt() {
		Start("BalloonX2");
		// A balloon already popped makes no sound or particles when something hits it; switching
		// off is its only change.
		Assert.Equal(new[] { "off BalloonX2" }, Do("hit BalloonX2 LeftPost"));
	}

	[Fact]
	public void StartingX3EndsX2AndAMultiplierEndsAfterItsTime() {
		Start("X2");
		List<string> changes = Start("X3");
		Assert.Contains("off X2", changes);
		Assert.DoesNotContain("off X3", changes);
		Assert.Contains("off X3", Do("wait 15"));
	}

	[Fact]
	public void LowGravityStartedAgainWhileOnKeepsTheFirstOriginalsAndRestoresThem() {
		Assert.Contains("animation NightSky", Start("Astronaut"));
		Rigidbody2D ball = Find("Ball").rigidbody2D;
		Assert.Equal(0.3f, ball.gravityScale);
		Assert.Equal(1, ball.drag);
		Assert.Equal(0.8f, Find("Music").audio.pitch);
		Find("Astronaut").SetActive(false);
		Start("Astronaut");
		Assert.Contains("off Astronaut", Do("wait 10"));
		Assert.Equal(1, ball.gravityScale);
		Assert.Equal(0, ball.drag);
		Assert.Equal(1, Find("Music").audio.pitch);
	}

	[Fact]
	public void ThePipeComesUnderTheBallNeverBelowMinus035AndPushesIt() {
		// The pipe goes 0.6 under the ball, so a ball at 0.5 puts it at -0.1. A ball at -0.2 would
		// put it at -0.8, so it stops at -0.35.
		Do("move Ball 0.1 0.5");
		Assert.Contains(Start("Pipe"), change => change.StartsWith("sound Pipe in 0.2 s"));
		Assert.Equal(-0.1f, Find("Pipe").transform.position.y, 3);
		Do("wait 10", "move Ball 0.1 -0.2");
		Start("Pipe");
		Assert.Equal(-0.35f, Find("Pipe").transform.position.y, 3);

		List<string> changes = Do("hit Pipe Ball");
		Assert.Contains("particles PipeParticles", changes);
		Assert.Contains("sound Pipe", changes);
		Assert.Equal(1, Find("Ball").rigidbody2D.velocity.x, 3);
		Assert.Equal(0.2f, Find("PipeParticles").transform.position.x, 3);
		// The push sends the ball right at 1 and turns the particles to 270 on y.
		Assert.Equal(270, Find("PipeParticles").transform.eulerAngles.y);
	}

	[Fact]
	public void TheCameraShakesWithVibrationThenItsPoseIsRestored() {
		// The shake vibrates five times and moves the camera off x 0, and after a second it puts
		// back the position and the identity rotation.
		Assert.Contains("vibrate x5", Start("CameraShake"));
		Assert.NotEqual(0, Find("Camera").transform.position.x);
		Assert.Contains("off CameraShake", Do("wait 1"));
		Assert.Equal(0, Find("Camera").transform.position.x);
		Assert.Equal(1, Find("Camera").transform.rotation.w);
	}

	[Fact]
	public void TheSpringRisesFromTheBottomHeldOnXAndStretches() {
		Start("Spring");
		Transform spring = Find("Spring").transform;
		spring.position = new Vector3(0.3f, spring.position.y);
		Do("wait 1");
		Assert.Equal(0, spring.position.x);
		Assert.InRange(spring.position.y, -0.6f, -0.3f);
		// The scale follows the height: at y -0.5 it is (-0.5 + 0.75) * 2 = 0.5.
		Assert.Equal((spring.position.y + 0.75f) * 2, spring.localScale.y, 2);
		Assert.Contains("off Spring", Do("wait 9"));
	}

	[Fact]
	public void BottlesAreThrownAcrossWithSpinClinkAndAreGoneAfterTheirTime() {
		// Each bottle is a copy thrown from x ±0.4 toward the other side at 0.4 to 0.8, spinning
		// at 0.2 to 0.6. A new copy comes within 2 s.
		Assert.Contains("new Bottle(Clone)", Start("Bottles"));
		GameObject bottle = Find("Bottle(Clone)");
		Assert.Equal(0.4f, Mathf.Abs(bottle.transform.position.x), 3);
		Assert.InRange(-Mathf.Sign(bottle.transform.position.x) * bottle.rigidbody2D.velocity.x, 0.4f, 0.8f);
		Assert.InRange(bottle.rigidbody2D.angularVelocity, 0.2f, 0.6f);
		Assert.Contains("sound BottleClink", Do("hit Bottle(Clone) Ball"));
		Assert.Contains("new Bottle(Clone)", Do("wait 2"));
		Assert.Contains("off Bottles", Do("wait 8"));
		// The first bottle is destroyed by its time, so it compares equal to null.
		Assert.True(bottle == null);
	}
}
