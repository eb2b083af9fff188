using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class KickTests {

	[Fact]
	public void TapOnTheBallGivesItsVelocityAndAPoint() {
		Engine.Reset();
		new GameObject("Camera").AddComponent<Camera>();
		GameObject ball = new GameObject("Ball");
		ball.tag = "Player";
		ball.AddComponent<CircleCollider2D>();
		ball.AddComponent<Rigidbody2D>();
		BallKicking kicking = ball.AddComponent<BallKicking>();
		kicking.kickForceFactorX = 2;
		kicking.kickForceFactorY = 1;
		kicking.kickUpForceMin = 5;
		kicking.audioKickSounds = new[] { new GameObject("KickSound").AddComponent<AudioSource>() };
		kicking.crowds = new GameObject[0];
		kicking.ballsObjects = new GameObject[0];
		kicking.ballParticleSystem = new GameObject("KickParticles");
		kicking.ballParticleSystem.AddComponent<ParticleSystem>();
		GameObject levelsObject = new GameObject("LevelManager");
		GameObject controllerObject = new GameObject("GameController");
		controllerObject.tag = "GameController";
		GameController controller = controllerObject.AddComponent<GameController>();
		controller.scoreText = new GameObject("ScoreText").AddComponent<GUIText>();
		controller.scoreMultiplierX2 = new GameObject("X2");
		controller.scoreMultiplierX3 = new GameObject("X3");
		controller.scoreMultiplierX2.SetActive(false);
		controller.scoreMultiplierX3.SetActive(false);
		controller.tutorialHitBall = new GameObject("HelpHitBall");
		LevelManager levels = levelsObject.AddComponent<LevelManager>();
		levels.gameController = controller;
		levels.scoreboardText = new GameObject("Scoreboard");
		levels.scoreboardText.AddComponent<TextMesh>();
		levels.scoreboardImage = new GameObject("ScoreboardImage");
		levels.scoreboardImage.AddComponent<SpriteRenderer>();
		levels.levelIndicators = new Sprite[18];
		controller.levelManager = levels;
		Engine.Frame();

		// 48 px right of the centre is 0.3 world units on a 480 px screen of size 1.5.
		Camera.main.orthographicSize = 1.5f;
		Input.AddTouch(new Touch { position = new Vector2(448, 240), phase = TouchPhase.Began });
		Engine.Frame();

		Assert.Equal(-0.6f, ball.rigidbody2D.velocity.x, 3);
		Assert.Equal(5f, ball.rigidbody2D.velocity.y, 3);
		Assert.Equal(1, controller.GetCurrentScore());
	}
}
