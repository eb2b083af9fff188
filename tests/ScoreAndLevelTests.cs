/*
 * Checks scoring, the help prompt, the high-score effect, drops, wall sounds and level upgrades by
 * sending text commands through Scene's helpers and searching the change lines each command
 * returns. Each test starts from the freshly played scene that the base constructor sets up.
 * StartWith restarts the scene with stored prefs, standing in for a later run.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ScoreAndLevelTests : Scene {

	/// <summary>
	/// Passed to StartWith so that a run begins with this key already stored as 1.
	/// </summary>
	private static readonly (string, int) HelpSeen = (GameConstants.HELP_BALL_PREF_KEY, 1);

	[Fact]
	public void KicksScoreTheHelpShowsAtThreeAndTheRecordIsSavedAtQuit() {
		string file = Path.GetTempFileName();
		// Points the stored prefs at a temporary file so the record written at quit can be read by
		// the second start.
		PlayerPrefs.file = file;
		List<string> changes = Kicks(3);
		Assert.Contains("score: SCORE: 3 | LAST SCORE: 0 | HIGHSCORE: 3", changes);
		Assert.Contains("on HelpHitBall", changes);
		Do("press Ok", "quit");

		Engine.Reset();
		PlayerPrefs.file = file;
		File.Delete(file);
		// After the restart, score and last score are back at 0 while the record of 3 from the
		// first run remains.
		Assert.Contains("score: SCORE: 0 | LAST SCORE: 0 | HIGHSCORE: 3", Play.Start());
	}

	[Fact]
	public void AMultiplierAddsItsPointsInRedAndRestartsItsPulse() {
		Find("BalloonX2").SetActive(true);
		Do("hit Ball BalloonX2", "press Ok");
		// The earlier balloon hit turned X2 on, so one kick adds 2, shown in red.
		List<string> changes = Kicks(1);
		Assert.Contains("score: SCORE: 2 (red) | LAST SCORE: 0 | HIGHSCORE: 2", changes);
		Assert.Contains("animation X2", changes);
	}

	[Fact]
	public void X2AndX3OnTogetherGiveThree() {
		Find("X2").SetActive(true);
		Find("X3").SetActive(true);
		Kicks(1);
		// One kick with both on is expected to add 3, not the 5 of a sum or the 6 of a product.
		Assert.Equal(3, Controller.GetCurrentScore());
	}

	[Fact]
	public void TheHighScoreEffectShowsOncePerRunOnlyOverAnOldRecordAbove20() {
		StartWith(HelpSeen, (GameConstants.HIGHSCORE_PREF_KEY, 20));
		// A stored record of 20 is not above 20, so beating it with 21 kicks shows no effect.
		Assert.DoesNotContain("on HighScoreEffect", Kicks(21));

		StartWith(HelpSeen, (GameConstants.HIGHSCORE_PREF_KEY, 21));
		Assert.Contains("on HighScoreEffect", Kicks(22));
		Do("wait 4");
		// The effect already showed in this run, so another kick past the record doesn't show it
		// again.
		Assert.DoesNotContain("on HighScoreEffect", Kicks(1));
	}

	[Fact]
	public void ADropPlaysTheBounceReportsItAndShowsTheMenuIcon() {
		Kicks(2);
		// Turned off first so that the "on MenuIcon" line can only come from the drop.
		Find("MenuIcon").SetActive(false);
		List<string> changes = Do("hit Ball Ground");
		Assert.Contains("score: SCORE: 0 | LAST SCORE: 2 | HIGHSCORE: 2", changes);
		Assert.Contains("sound CrowdBoo", changes);
		Assert.Contains("on MenuIcon", changes);
		Assert.Contains("particles GroundParticles", changes);
		Assert.Equal(0.6f, Find("Ground").audio.volume, 3);
		Assert.Equal(1.5f, Find("GroundParticles").particleSystem.startSpeed, 3);
		Assert.Equal(-0.25f, Find("GroundParticles").transform.position.y, 3);

		Assert.Contains("sound LeftWall", Do("hit Ball LeftWall"));
		Assert.Equal(0.6f, Find("LeftWall").audio.volume, 3);
		Assert.Contains("sound RightPost", Do("hit Ball RightPost"));
		Assert.Contains("sound Crossbar", Do("hit Ball Crossbar"));
	}

	[Fact]
	public void ADropAtZeroKeepsTheLastScoreAndPlaysNoBoo() {
		Kicks(2);
		Do("hit Ball Ground");
		// This second drop happens at score 0, so the last score stays 2 and no boo plays.
		List<string> changes = Do("hit Ball Ground");
		Assert.Equal(2, Controller.GetLastScore());
		Assert.DoesNotContain("sound CrowdBoo", changes);
	}

	[Fact]
	public void LevelsReachedInEarlierRunsShowTheirFinalFormsAtOnce() {
		// A record of 47 starts at Level4 with 55 as the next target.
		Assert.Contains("scoreboard: HIT 55: Level4", StartWith((GameConstants.HIGHSCORE_PREF_KEY, 47)));
		Assert.True(Find("Stadium4").activeSelf);
		Assert.False(Find("Stadium5").activeSelf);
		Assert.Null(Find("Upgrade4"));
		Assert.True(Find("Crowd2").activeSelf);
		Assert.Null(Find("OldStand"));
		Assert.Equal(1, Find("Scoreboard").GetComponent<TextMesh>().color.r);
		Assert.Contains("on Fireworks", Do("wait 1.1"));
	}

	[Fact]
	public void TheLastThresholdGivesFinish() {
		Assert.Contains("scoreboard: FINISH! Level17", StartWith((GameConstants.HIGHSCORE_PREF_KEY, 250)));
	}

	[Fact]
	public void AThresholdReachedByAKickStartsItsUpgradeWhichSwapsInItsFinalForm() {
		Assert.Contains("scoreboard: HIT 10: Level0", StartWith(HelpSeen, (GameConstants.HIGHSCORE_PREF_KEY, 9)));
		List<string> changes = Kicks(10);
		Assert.Contains("on Upgrade1", changes);
		Assert.Contains("scoreboard: HIT 20: Level1", changes);
		changes = Do("wait 2.1");
		Assert.Contains("gone Upgrade1", changes);
		Assert.Contains("on Stadium1", changes);
		Assert.Contains("on Crowd2", changes);
	}

	[Fact]
	public void AThresholdUnderTheRecordStartsNoUpgrade() {
		// Ten kicks reach 10, which is under the record of 25, so no upgrade starts; twenty more
		// reach 30 and start Upgrade3.
		StartWith(HelpSeen, (GameConstants.HIGHSCORE_PREF_KEY, 25));
		Assert.DoesNotContain("on Upgrade3", Do("wait 3"));
		Assert.DoesNotContain("on Upgrade1", Kicks(10));
		Assert.Contains("on Upgrade3", Kicks(20));
	}
}
