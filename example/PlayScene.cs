/*
 * Builds the whole play scene in code, from the camera to the pause menu, and wires each script to
 * its objects and settings through public fields. Build calls its helpers in an order that later
 * steps rely on: PowerUps makes Music and Pipe, which PauseMenu later looks up by name. Objects
 * are looked up in Engine.objects by name, both here and by Play's commands and state lines, so
 * names act as the contract. Objects made inactive wait for game scripts to switch them on.
 * Objects passed through Engine.Prefab leave the scene and serve only as templates for copies.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The play scene, built in code: every script of the game on its object, wired by its public
/// fields. Art and sound are blank placeholders. The screen is a 480x800 portrait one and the
/// camera shows two world units from bottom to top.
/// </summary>
public static class PlayScene {

	/// <summary>
	/// Call once on an empty scene: Find returns the first object with a name, so building twice
	/// would make later lookups hit the first build's objects.
	/// </summary>
	public static void Build() {
		Screen.width = 480;
		Screen.height = 800;
		// An orthographic size of 1 is half the view height, so the view runs from y -1 to 1; at
		// 480x800 it is 2 × 480/800 = 1.2 units wide, from x -0.6 to 0.6.
		Make("Camera", 0, 0).AddComponent<Camera>().orthographicSize = 1;
		Splash();
		AdsMobView ads = Make("AdBanner").AddComponent<AdsMobView>();
		ads.adUnitIdIOS = "ios-banner-unit";
		ads.adUnitIdAndroid = "android-banner-unit";
		ads.testDeviceId = "test-device";

		// The LevelManager's Start must run before the GameController's.
		LevelManager levelManager = Make("LevelManager").AddComponent<LevelManager>();
		// Making this object after LevelManager's is what gives that order, because Engine.Frame
		// sends Start object by object in the order of Engine.objects.
		GameObject controllerObject = Make("GameController");
		controllerObject.tag = GameConstants.TAG_GAME_CONTROLLER;
		GameController controller = controllerObject.AddComponent<GameController>();
		// The two managers hold references to each other.
		levelManager.gameController = controller;
		controller.levelManager = levelManager;

		GameObject scoreText = Make("ScoreText");
		// Play's score line reads this GUIText's text.
		controller.scoreText = scoreText.AddComponent<GUIText>();
		MoveScoretext moveScoretext = scoreText.AddComponent<MoveScoretext>();
		moveScoretext.scoreTextObject = scoreText;
		// The offset (20, -20) is in pixels, not world units.
		moveScoretext.scoreTextTargetPixelOffset = new Vector2(20, -20);
		// Play's scoreboard line reads the TextMesh text from this object.
		GameObject scoreboard = Make("Scoreboard", 0, 0.6f);
		scoreboard.AddComponent<TextMesh>();
		scoreboard.AddComponent<Renderer>();
		scoreboard.AddComponent<AdjustTextSortingPosition>();
		levelManager.scoreboardText = scoreboard;
		levelManager.scoreboardImage = Make("ScoreboardIndicator", 0.2f, 0.6f);
		levelManager.scoreboardImage.AddComponent<SpriteRenderer>();
		// Eighteen sprites, Level0 to Level17, which is one more than the 17 upgrades that Levels
		// builds.
		levelManager.levelIndicators = Enumerable.Range(0, 18).Select(i => new Sprite { name = "Level" + i }).ToArray();

		// The ball starts at y -0.2 with a 0.1 radius, 0.6 units above the ground at y -0.8.
		GameObject ball = Make("Ball", 0, -0.2f);
		ball.tag = GameConstants.TAG_PLAYER;
		ball.AddComponent<CircleCollider2D>().radius = 0.1f;
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<TrailRenderer>();
		ball.AddComponent<SetSortingLayer>();
		BallKicking kicking = ball.AddComponent<BallKicking>();
		kicking.kickForceFactorX = 20;
		kicking.kickForceFactorY = 10;
		kicking.kickUpForceMin = 3;
		kicking.torqueFactor = 500;
		kicking.audioKickSounds = new[] { Sound("KickSound1", 0.2f), Sound("KickSound2", 0.2f) };
		// The particle system has its own object and is handed over as that GameObject.
		kicking.ballParticleSystem = Particles("KickParticles").gameObject;
		kicking.ballParticleSystem.AddComponent<SetLayer>();
		// BallShine starts at the ball's position.
		GameObject ballShine = Make("BallShine", 0, -0.2f);
		EaseQuadEffect ease = ballShine.AddComponent<EaseQuadEffect>();
		ease.initValue = 0.9f;
		ease.changeInValue = 0.1f;
		ease.scaleEffectDuration = 0.3f;
		ballShine.AddComponent<InverseRotation>();
		kicking.ballsObjects = new[] { ballShine };
		GameObject shadow = Make("Shadow");
		FollowBallAsShadow follow = shadow.AddComponent<FollowBallAsShadow>();
		follow.ball = ball;
		follow.yOffset = -1.6f;
		shadow.AddComponent<NoRotation>();

		// Crowds: the first is there from the start, the second comes with the first level.
		AudioSource cheer = Sound("CrowdCheer", 1);
		// Both crowd sounds are one second long.
		AudioSource boo = Sound("CrowdBoo", 1);
		GameObject[] crowds = new GameObject[2];
		ParticleSystem[] confetti = new ParticleSystem[2];
		for (int i = 0; i < 2; i++) {
			// The first crowd stands at x -0.4 and starts active; the second stands at x 0.4 and
			// starts inactive until the first stadium enables it.
			crowds[i] = Make("Crowd" + (i + 1), i == 0 ? -0.4f : 0.4f, 0.3f, i == 0);
			confetti[i] = Particles("Confetti" + (i + 1));
			confetti[i].gameObject.AddComponent<InactiveAfterTimeOnly>().timeToLive = 1;
			// Particles makes its objects active, so the confetti is switched off here until its
			// crowd's ThrowConfetti uses it.
			confetti[i].gameObject.SetActive(false);
			crowds[i].AddComponent<ThrowConfetti>().myConfetti = confetti[i].gameObject;
		}
		TweakParticleSystems tweak = Make("ParticleTweaks").AddComponent<TweakParticleSystems>();
		tweak.particleSystems = confetti;
		tweak.emission = 30;
		// The kicking script and the controller share the same crowds array, so both act on the
		// same two objects.
		kicking.crowds = crowds;
		kicking.crowdEehSounds = new[] { cheer };
		controller.crowds = crowds;
		controller.crowdBooSounds = new[] { boo };

		// Starts inactive with fixed text and waits for the controller, through hscoreEffect, to
		// show it.
		GameObject highScoreEffect = Make("HighScoreEffect", 0, 0, false);
		highScoreEffect.AddComponent<GUIText>().text = "NEW HIGHSCORE!";
		BounceDrop bounceDrop = highScoreEffect.AddComponent<BounceDrop>();
		bounceDrop.targetYOffset = 0.25f;
		bounceDrop.durationOfEffect = 2;
		highScoreEffect.AddComponent<InactiveAfterTimeOnly>().timeToLive = 3;
		controller.hscoreEffect = highScoreEffect;
		// Help returns an inactive object that is tied to the given prefs key.
		controller.tutorialHitBall = Help("HelpHitBall", GameConstants.HELP_BALL_PREF_KEY, "Hit the ball", "Tap the ball to kick it up.");

		// The menu icon, hidden while the ball is near it.
		GameObject menuIcon = Make("MenuIcon", 0.45f, 0.85f);
		menuIcon.tag = GameConstants.TAG_MENU_ICON;
		menuIcon.AddComponent<CircleCollider2D>().radius = 0.06f;
		menuIcon.AddComponent<SpriteRenderer>();
		menuIcon.AddComponent<PauseWhenTouched>();
		// This checker sits on its own object at the icon's position and watches the distance
		// between the ball and the icon, with 0.3 units as the threshold.
		DisableWhenBallNear near = Make("MenuIconArea", 0.45f, 0.85f).AddComponent<DisableWhenBallNear>();
		near.nearDistanceThreshold = 0.3f;
		near.menuSprite = menuIcon;
		near.ball = ball;

		// The ground, the walls at the screen's edges and the goal posts.
		GameObject ground = Make("Ground", 0, -0.8f);
		ground.AddComponent<ScaleToFillScreenWidth>();
		// Sounding adds the collider and the "GroundSound" source before the script itself.
		PlayBounceSound bounce = Sounding<PlayBounceSound>(ground);
		bounce.velocityToVolumeRatio = 0.2f;
		bounce.velocityToParticleSpeedRatio = 0.5f;
		bounce.particlesHitGround = Particles("GroundParticles");
		SetLayerNameAndOrder groundLayer = bounce.particlesHitGround.gameObject.AddComponent<SetLayerNameAndOrder>();
		groundLayer.layerName = "Ground";
		groundLayer.orderInLayer = 2;
		bounce.particlesOffsetY = -0.05f;
		// The ground's bounce script also gets the menu icon.
		bounce.menuIcon = menuIcon;
		GameObject leftWall = Make("LeftWall");
		leftWall.AddComponent<MoveToLeftEdge>();
		Sounding<PlayBounceWallSound>(leftWall).velocityToVolumeRatio = 0.2f;
		GameObject rightWall = Make("RightWall");
		rightWall.AddComponent<MoveToRightEdge>();
		Sounding<PlayBounceWallSound>(rightWall).velocityToVolumeRatio = 0.2f;
		GameObject leftPost = Make("LeftPost", 0, 0.1f);
		leftPost.AddComponent<PositionOnScreen>().screenWidthRatio = -0.4f;
		Sounding<PlaySoundToSpeed>(leftPost).velocityToVolumeRatio = 0.2f;
		GameObject rightPost = Make("RightPost", 0, 0.1f);
		rightPost.AddComponent<PositionOnScreen>().screenWidthRatio = 0.4f;
		Sounding<PlaySoundToSpeed>(rightPost).velocityToVolumeRatio = 0.2f;
		GameObject crossbar = Make("Crossbar", 0, 0.2f);
		// hitAudio is the crossbar's own source, the one Sounding just added.
		Sounding<PlaySoundWhenCollisionEnter>(crossbar).hitAudio = crossbar.audio;

		// PowerUps must run before PauseMenu: it makes Music and Pipe, and Find("Pipe").audio
		// would throw on a null result.
		PowerUps(ball, controller, crowds);
		Levels(levelManager, crowds[1], scoreboard);
		Wind();
		PauseMenu(menuIcon, kicking, new[] { ground.audio, leftWall.audio, rightWall.audio, leftPost.audio, rightPost.audio, Find("Pipe").audio });
	}

	public static GameObject Find(string name) {
		// List.Find gives the first object with a matching name, or null when none has it.
		return Engine.objects.Find(obj => obj.name == name);
	}

	private static void Splash() {
		GameObject splash = Make("Splash");
		// The splash has a one-second sound and a one-second fade and is shown for two seconds; no
		// other objects are listed with it.
		splash.AddComponent<AudioSource>().clip = new AudioClip { name = "SplashSound", length = 1 };
		splash.AddComponent<Animation>().clip = new AnimationClip { name = "SplashFade", length = 1 };
		ShowSomeTimeAndDestroy show = splash.AddComponent<ShowSomeTimeAndDestroy>();
		show.splashDuration = 2;
		show.myGameObjects = new GameObject[0];
	}

	private static void PowerUps(GameObject ball, GameController controller, GameObject[] crowds) {
		// The 60-second music plays at half volume; low gravity changes its pitch, and the pause
		// menu reaches it again with Find("Music").
		AudioSource music = Sound("Music", 60);
		music.volume = 0.5f;
		GameObject x2 = Multiplier("X2", ball);
		GameObject x3 = Multiplier("X3", ball);
		// Each multiplier points at the other.
		x2.AddComponent<DeactivateOtherMultipliers>().otherMultiplier = x3;
		x3.AddComponent<DeactivateOtherMultipliers>().otherMultiplier = x2;
		controller.scoreMultiplierX2 = x2;
		controller.scoreMultiplierX3 = x3;

		GameObject astronaut = Make("Astronaut", 0, 0, false);
		LowGravityExecute lowGravity = astronaut.AddComponent<LowGravityExecute>();
		lowGravity.ball = ball;
		lowGravity.gameMusic = music;
		lowGravity.nightSky = Make("NightSky").AddComponent<Animation>();
		lowGravity.nightSky.clip = new AnimationClip { name = "NightFall", length = 10 };
		lowGravity.newGravityScale = 0.3f;
		lowGravity.newMusicPitch = 0.8f;
		lowGravity.newBallLinearDrag = 1;
		lowGravity.timeToLive = 10;

		GameObject pipe = Make("Pipe", 0, 0, false);
		PipeManager pipeManager = Sounding<PipeManager>(pipe);
		// The pipe follows the ball's transform and sits 0.6 units from it.
		pipeManager.ball = ball.transform;
		pipeManager.yOffsetFromBall = 0.6f;
		pipeManager.timeToLive = 10;
		pipeManager.initialDelaySound = 0.2f;
		PushObjectWhenStay push = pipe.AddComponent<PushObjectWhenStay>();
		push.pushForce = 50;
		push.collisionParticlesSystem = Particles("PipeParticles");
		push.offsetX = 0.1f;
		push.velocityToVolumeRatio = 0.2f;

		GameObject shake = Make("CameraShake", 0, 0, false);
		CameraShaking shaking = shake.AddComponent<CameraShaking>();
		// This lookup only works because Build made the camera first.
		shaking.gameCamera = Find("Camera");
		shaking.shake_decay = 0.002f;
		shaking.shake_intensity = 0.05f;
		shaking.vibrateTime = 0.5f;

		GameObject spring = Make("Spring", 0, 0, false);
		LerpFromBottom lerp = spring.AddComponent<LerpFromBottom>();
		lerp.targetY = -0.3f;
		lerp.durationOfEffect = 2;
		spring.AddComponent<RestrictObjectXMovement>();
		ScaleSpringFromTop scaleSpring = spring.AddComponent<ScaleSpringFromTop>();
		scaleSpring.top = spring;
		// SpringBase sits at y -0.75, just above the ground at -0.8.
		scaleSpring.bottom = Make("SpringBase", 0, -0.75f);
		scaleSpring.scaleRatio = 2;
		spring.AddComponent<InactiveAfterTimeOnly>().timeToLive = 10;

		GameObject bottles = Make("Bottles", 0, 0, false);
		BottleSpawner spawner = bottles.AddComponent<BottleSpawner>();
		// The bottle is taken out of the scene at once; the components added below still go onto
		// this template, so only spawned copies take part in play.
		spawner.bottle = Engine.Prefab(Make("Bottle"));
		spawner.timeBetweenBottles = 2;
		bottles.AddComponent<InactiveAfterTimeOnly>().timeToLive = 10;
		spawner.bottle.AddComponent<Rigidbody2D>();
		spawner.bottle.AddComponent<Collider2D>();
		RandomThorw thorw = spawner.bottle.AddComponent<RandomThorw>();
		thorw.throwForceMin = 20;
		thorw.throwForceMax = 40;
		thorw.torqueFactorMin = 10;
		thorw.torqueFactorMax = 30;
		thorw.spawnYMax = 0.5f;
		spawner.bottle.AddComponent<DestroyAfterTime>().timeToLive = 3;
		// Sound makes BottleClink as a separate active scene object, not as part of the bottle
		// template.
		spawner.bottle.AddComponent<PlaySoundWhenCollisionEnter>().hitAudio = Sound("BottleClink", 0.3f);

		// One balloon a power-up, with its help; a copy of the first is spawned at the start.
		GameObject[] powerUps = { x2, x3, astronaut, pipe, shake, spring, bottles };
		// helpKeys and helpTexts are read by the same index as powerUps, so all three arrays must
		// keep the same length and order.
		string[] helpKeys = { GameConstants.HELP_X2_PREF_KEY, GameConstants.HELP_X3_PREF_KEY, GameConstants.HELP_ASTRONAUT_PREF_KEY,
			GameConstants.HELP_PIPE_PREF_KEY, GameConstants.HELP_SHAKE_PREF_KEY, GameConstants.HELP_SPRING_PREF_KEY, GameConstants.HELP_BOTTLE_PREF_KEY };
		string[] helpTexts = { "Every kick scores 2.", "Every kick scores 3.", "Low gravity for a while.", "A pipe under the ball pushes it.",
			"Hold on: the camera shakes.", "A spring rises from the ground.", "Mind the flying bottles." };
		// One pop object, with its sound and particles, is shared by every balloon.
		GameObject balloonPop = Sound("BalloonPop", 0.3f).gameObject;
		balloonPop.AddComponent<ParticleSystem>();
		GameObject[] balloons = new GameObject[powerUps.Length];
		for (int i = 0; i < powerUps.Length; i++) {
			// Help objects are named "Help" plus the power-up's name, for example HelpX2, which
			// the spawner template below finds.
			GameObject help = Help("Help" + powerUps[i].name, helpKeys[i], powerUps[i].name, helpTexts[i]);
			balloons[i] = Balloon("Balloon" + powerUps[i].name, powerUps[i], balloonPop, help);
		}
		PowerUpsManagerScript manager = Make("PowerUps").AddComponent<PowerUpsManagerScript>();
		manager.powerUpsInterval = 20;
		manager.randomRange = 10;
		manager.powerUpsObjects = balloons;
		// This balloon is made anew for X2 with HelpX2 and then turned into a template; it is not
		// one of the balloons in the list above.
		manager.gameObject.AddComponent<SpawnBalloon>().prefabBalloon = Engine.Prefab(Balloon("Balloon", x2, balloonPop, Find("HelpX2"))).transform;
		GameObject bottom = Make("Bottom", 0, -1.2f);
		// The trigger sits at y -1.2, below the view's bottom edge at -1.
		bottom.AddComponent<Collider2D>().isTrigger = true;
		bottom.AddComponent<DestroyOthersOnCollide>();
	}

	private static void Levels(LevelManager levelManager, GameObject secondCrowd, GameObject scoreboard) {
		// Upgrade i+1 and Stadium i+1 share index i, from 1 to 17.
		levelManager.upgrades = new GameObject[17];
		levelManager.finalForms = new GameObject[17];
		for (int i = 0; i < 17; i++) {
			levelManager.upgrades[i] = Make("Upgrade" + (i + 1), 0, 0, false);
			levelManager.upgrades[i].AddComponent<Animation>().clip = new AnimationClip { name = "Build" + (i + 1), length = 2 };
			levelManager.finalForms[i] = Make("Stadium" + (i + 1), 0, 0, false);
			// Each upgrade enables only its own stadium and destroys nothing else.
			DestroyAndEnableWhenFinished swap = levelManager.upgrades[i].AddComponent<DestroyAndEnableWhenFinished>();
			swap.objectsToEnable = new[] { levelManager.finalForms[i] };
			swap.otherObjectsToDestroy = new GameObject[0];
		}
		// The first stadium brings the second crowd, the second recolours the scoreboard, the
		// third pulls down the old stand and the fourth sets off fireworks after a second.
		EnableAndMoveOthers enableCrowd = levelManager.finalForms[0].AddComponent<EnableAndMoveOthers>();
		enableCrowd.objectsToEnable = new[] { secondCrowd };
		// The crowd is moved to (0.4, 0.3), the position it was made at.
		enableCrowd.moveTo = new[] { new Vector2(0.4f, 0.3f) };
		secondCrowd.SetActive(false);
		ChangeScoreboardsTextColor recolour = levelManager.finalForms[1].AddComponent<ChangeScoreboardsTextColor>();
		recolour.scoreboardText = scoreboard;
		recolour.scoreboardTextNewColor = new Color(1, 0.8f, 0, 1);
		// OldStand is made here, active at y 0.4, so that the third stadium can remove it.
		levelManager.finalForms[2].AddComponent<DestroyOthersOnEnable>().objectsToDistroy = new[] { Make("OldStand", 0, 0.4f) };
		EnableOtherAfterTime fireworks = levelManager.finalForms[3].AddComponent<EnableOtherAfterTime>();
		fireworks.objectsToEnable = new[] { Particles("Fireworks").gameObject };
		// Particles made the fireworks active, so they are switched off here to wait for the
		// timer.
		fireworks.objectsToEnable[0].SetActive(false);
		fireworks.timeBeforeEnable = 1;
	}

	private static void Wind() {
		GameObject wind = Make("Wind");
		wind.AddComponent<Collider2D>().isTrigger = true;
		WindComponent windComponent = wind.AddComponent<WindComponent>();
		// The wind pushes 2 along +x, appears every 30 seconds with a randomness setting of 10,
		// and lasts 5 seconds.
		windComponent.windForce = new Vector2(2, 0);
		windComponent.windAppearInterval = 30;
		windComponent.windAppearRandomnessWithinInterval = 10;
		windComponent.windDuration = 5;
		windComponent.windAnimation = Make("WindAnimation", 0, 0, false);
	}

	private static void PauseMenu(GameObject menuIcon, BallKicking kicking, AudioSource[] bounceSounds) {
		MyPauseMenu menu = Make("PauseMenu").AddComponent<MyPauseMenu>();
		// The menu has eight options.
		menu.menuOptions = new[] { "RESUME", "MUSIC", "SOUND", "RATE", "ABOUT", "CONTACT", "MORE GAMES", "QUIT" };
		menu.menuScreenToWidthRatio = 0.8f;
		menu.menuScreenToHeightRatio = 0.8f;
		menu.enterMenuSound = menu.gameObject.AddComponent<AudioSource>();
		menu.enterMenuSound.clip = new AudioClip { name = "EnterMenu", length = 0.3f };
		menu.customGUISkin = new GUISkin { name = "MenuSkin" };
		menu.guiSkinSmall = new GUISkin { name = "SmallSkin" };
		menu.guiBack = new GUISkin { name = "BackSkin" };
		menu.guiAbout = new GUISkin { name = "AboutSkin" };
		menu.boxBackground = new Texture2D { name = "MenuBackground" };
		menu.musicLevelIdle = 0.5f;
		menu.musicClip = Find("Music").audio;
		// This gives three sounds, the two kicks and then the cheer; each idle array has a 1 for
		// every clip, so each pair stays the same length.
		menu.soundsClips = kicking.audioKickSounds.Concat(kicking.crowdEehSounds).ToArray();
		menu.soundsIdles = menu.soundsClips.Select(clip => 1f).ToArray();
		// Six bounce sources, all made by Sounding except Pipe's.
		menu.dynSoundsClips = bounceSounds;
		menu.dynSoundsIdles = bounceSounds.Select(clip => 1f).ToArray();
		menu.aboutText = "A ball, a crowd and your fingers. Keep the ball up!";
		menu.aboutWidth = 300;
		menu.aboutHeight = 400;
		menu.menuIcon = menuIcon;
	}

	private static GameObject Multiplier(string name, GameObject ball) {
		GameObject multiplier = Make(name, 0, 0, false);
		multiplier.AddComponent<SpriteRenderer>();
		multiplier.AddComponent<Animation>().clip = new AnimationClip { name = name + "Pulse", length = 0.5f };
		// Each multiplier switches itself off after 15 seconds.
		multiplier.AddComponent<InactiveAfterTime>().timeToLive = 15;
		FollowBallWithOffset label = multiplier.AddComponent<FollowBallWithOffset>();
		label.ball = ball;
		label.offsetFromBall = new Vector2(0.15f, 0.15f);
		return multiplier;
	}

	private static GameObject Balloon(string name, GameObject powerUp, GameObject balloonPop, GameObject help) {
		GameObject balloon = Make(name, 0, 0, false);
		// A trigger collider, so Play's hit command sends the balloon and the other body
		// OnTriggerEnter2D, not a collision.
		balloon.AddComponent<CircleCollider2D>().isTrigger = true;
		Drop drop = balloon.AddComponent<Drop>();
		drop.speed = 0.2f;
		drop.x1 = 0.1f;
		drop.x2 = 0.4f;
		// Balloons start at y 1.1, just above the view's top edge at 1.
		drop.yStartPosition = 1.1f;
		ExecutePowerUp execute = balloon.AddComponent<ExecutePowerUp>();
		execute.powerUps = new[] { powerUp };
		execute.balloonGeneral = balloonPop;
		execute.tutorial = help;
		return balloon;
	}

	private static GameObject Help(string name, string prefsKey, string title, string text) {
		TutorialsGUIObjects help = Make(name, 0, 0, false).AddComponent<TutorialsGUIObjects>();
		help.menuScreenToWidthRatio = 0.8f;
		help.menuScreenToHeightRatio = 0.5f;
		help.innerMarginX = 20;
		help.innerMarginY = 20;
		help.helpTextOffsetY = 10;
		help.customGUISkin = new GUISkin { name = "HelpSkin" };
		help.title = title;
		help.helpText = text;
		help.helpTextFont = new Font { name = "HelpFont" };
		// Drops PACKAGE_NAME and the one character after it from the key; a key shorter than that
		// makes Substring throw.
		help.helpPrefsKey = prefsKey.Substring(GameConstants.PACKAGE_NAME.Length + 1);
		help.helpingImageTexture = new Texture2D { name = name + "Image" };
		help.stopTime = true;
		return help.gameObject;
	}

	/// <summary>
	/// Each object starts at the given position, at the origin and active by default.
	/// </summary>
	private static GameObject Make(string name, float x = 0, float y = 0, bool active = true) {
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y);
		obj.SetActive(active);
		return obj;
	}

	private static AudioSource Sound(string name, float length) {
		// Each sound gets its own active object, with a clip named after it.
		AudioSource source = Make(name).AddComponent<AudioSource>();
		source.clip = new AudioClip { name = name, length = length };
		return source;
	}

	private static ParticleSystem Particles(string name) {
		GameObject obj = Make(name);
		// The Renderer is added before the ParticleSystem.
		obj.AddComponent<Renderer>();
		return obj.AddComponent<ParticleSystem>();
	}

	/// <summary>
	/// A script that plays its object's own sound.
	/// </summary>
	private static T Sounding<T>(GameObject obj) where T : Component, new() {
		// Every object passed here gets a Collider2D and a 0.3-second clip named after it, for
		// example Ground gets GroundSound, so T can play its object's own source.
		obj.AddComponent<Collider2D>();
		obj.AddComponent<AudioSource>().clip = new AudioClip { name = obj.name + "Sound", length = 0.3f };
		return obj.AddComponent<T>();
	}
}
