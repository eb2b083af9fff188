/*
 * Holds shared compile-time values for the game: gravity, a mode flag, player preference keys, tag
 * and layer names, and a score text template. The constants are read through the class name, with
 * no instance needed.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {

	public const float GRAVITY =  9.81f;

	public const bool DEVELOPE_MODE = false;
	public const string PACKAGE_NAME = "com.ralrora.footballtouches";
	
	/// <summary>
	/// Every preference key starts with the package name, which keeps these keys apart from other
	/// entries in the same preference store.
	/// </summary>
	public const string HIGHSCORE_PREF_KEY = PACKAGE_NAME + ".highScore";
	public const string LASTSCORE_PREF_KEY = PACKAGE_NAME + ".lastScore";

	public const string HELP_BALL_PREF_KEY = PACKAGE_NAME + ".helpHitBall";
	public const string HELP_ASTRONAUT_PREF_KEY = PACKAGE_NAME + ".helpPowerUpAstronaut";
	public const string HELP_BOTTLE_PREF_KEY = PACKAGE_NAME + ".helpPowerUpBottle";
	public const string HELP_PIPE_PREF_KEY = PACKAGE_NAME + ".helpPowerUpPipe";
	public const string HELP_SHAKE_PREF_KEY = PACKAGE_NAME + ".helpPowerUpShake";
	public const string HELP_SPRING_PREF_KEY = PACKAGE_NAME + ".helpPowerUpSpring";
	public const string HELP_X2_PREF_KEY = PACKAGE_NAME + ".helpPowerUpX2";
	public const string HELP_X3_PREF_KEY = PACKAGE_NAME + ".helpPowerUpX3";

	public const string TAG_PLAYER = "Player";
	public const string TAG_GAME_CONTROLLER = "GameController";
	public const string TAG_MENU_ICON = "MenuIcon";

	public const string LAYER_SCOREBOARD = "Scoreboards";
	public const string LAYER_BALLTRAIL = "BallTrail";

	/// <summary>
	/// Each token value appears literally in SCORE_TEXT_WITH_TOKENS, so replacing a token with its
	/// number fills in that line of the text.
	/// </summary>
	public const string SCORE_TOKEN = "SCORE_TOKEN";
	public const string LAST_SCORE_TOKEN = "LAST_TOKEN";
	public const string HIGHSCORE_TOKEN = "HIGH_TOKEN";
	/// <summary>
	/// Rich-text colour tags colour the three labels, and the lines are separated by newlines.
	/// </summary>
	public const string SCORE_TEXT_WITH_TOKENS = "<color=#414141ff>SCORE:</color> SCORE_TOKEN\n" +
		"<color=#414141ff>LAST SCORE:</color> LAST_TOKEN\n<color=#414141ff>HIGHSCORE:</color> HIGH_TOKEN";
}
