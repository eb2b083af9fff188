using UnityEngine;

/// <summary>
/// Owns the current, last and high scores, multiplier scoring, saved prefs and the tilt gravity.
/// </summary>
public class GameController : MonoBehaviour {

	public GUIText debugGUIText;
	public GUIText scoreText;

	public LevelManager levelManager;

	public GameObject[] crowds;
	public GameObject scoreMultiplierX2;
	public GameObject scoreMultiplierX3;

	public AudioSource[] crowdBooSounds;

	public GameObject tutorialHitBall; // shows 'hit the ball' after several points

	public GameObject hscoreEffect;

	private int currentScore;
	private int lastScore;
	private int highScore;

	private bool hscoreEffectAppeared;
	
	// Use this for initialization
	void Start () {
		hscoreEffectAppeared = false;

		InitializeScore ();

		levelManager.SetupWorldInitialProgress ();
	}
	 
	void FixedUpdate () {
		if (SystemInfo.supportsAccelerometer) {
			// Tilt steers sideways gravity while vertical gravity is kept: a tilt of 0.5 gives
			// about 4.9.
			Physics2D.gravity = new Vector3(Input.acceleration.x * GameConstants.GRAVITY, Physics2D.gravity.y, 0);
		}
	}

	void OnApplicationQuit(){
		SavePrefsToDisk ();
	}
	
	void InitializeScore(){
		currentScore = 0;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts from zero.
		lastScore = PlayerPrefs.GetInt (GameConstants.LASTSCORE_PREF_KEY);
		highScore = PlayerPrefs.GetInt (GameConstants.HIGHSCORE_PREF_KEY); //should assume 0 when not exist
		
		UpdateScoreText ();
	}

	void UpdateScoreText(){
		// The current score turns red while either multiplier is active.
		if (scoreMultiplierX2.activeInHierarchy || scoreMultiplierX3.activeInHierarchy) { //turn current score to red
			scoreText.text = "SCORE_TOKEN\nLAST_TOKEN\nHIGH_TOKEN"
				.Replace("SCORE_TOKEN","<color=#414141ff>SCORE:</color> <color=#ff0000ff>"+currentScore.ToString()+"</color>")
				.Replace("LAST_TOKEN","<color=#414141ff>LAST SCORE:</color> "+lastScore.ToString())
				.Replace("HIGH_TOKEN","<color=#414141ff>HIGHSCORE:</color> "+highScore.ToString());
		} else { // all normal values, no red.
			scoreText.text = "SCORE_TOKEN\nLAST_TOKEN\nHIGH_TOKEN"
				.Replace("SCORE_TOKEN","<color=#414141ff>SCORE:</color> "+currentScore.ToString())
				.Replace("LAST_TOKEN","<color=#414141ff>LAST SCORE:</color> "+lastScore.ToString())
				.Replace("HIGH_TOKEN","<color=#414141ff>HIGHSCORE:</color> "+highScore.ToString());
		}
	}

	public void addOneToCurrentScoreValue(){
		//addOnePoint:
		int howManyAdd = 1;
		if (scoreMultiplierX2.activeInHierarchy) {
			howManyAdd = 2;
			if (scoreMultiplierX2.animation.isPlaying){
				scoreMultiplierX2.animation.Stop();
			}
			scoreMultiplierX2.animation.Play();
		}
		// Checked after X2, so when both are active a kick is worth 3. Stop then Play restarts the
		// pulse on every kick.
		if (scoreMultiplierX3.activeInHierarchy) {
			howManyAdd = 3;
			if (scoreMultiplierX3.animation.isPlaying){
				scoreMultiplierX3.animation.Stop();
			}
			scoreMultiplierX3.animation.Play();
		}

		// Points go in one at a time so every threshold is hit exactly and CheckLevelReached sees
		// it.
		for (int i=0; i<howManyAdd; i++){ //if it is under X2 or X3 then add more than 1 point
			currentScore++;
			if (currentScore > highScore){ //a different note if it is a highscore for a limited amount of times		
				// The effect shows at most once per run, and only when the old record was above
				// 20. The flag resets on a drop with a score above 0.
				if (!hscoreEffectAppeared && highScore > 20){
					hscoreEffect.SetActive(true);
				}
				hscoreEffectAppeared = true;
				highScore = currentScore;
				// Stored on every new record; the call at quit writes prefs to disk.
				PlayerPrefs.SetInt (GameConstants.HIGHSCORE_PREF_KEY, highScore);
				levelManager.CheckLevelReached(); //each time they do a new score check for a level change
			}
		}

		UpdateScoreText ();
		// Checks the total after the multiplier, so under X2 or X3 some multiples of 3 are stepped
		// over.
		if (currentScore%3 == 0){
			tutorialHitBall.SetActive(true); //gives that tutorial every time the score reaches a multiple of 3
		}
	}

	public void ballDropped(){
		// A drop at zero score keeps the last score and plays no boos.
		if (currentScore > 0) {
			hscoreEffectAppeared = false;
			lastScore = currentScore;
			PlayBooingSound();
		}
		
		currentScore = 0;
		
		// Written even when unchanged.
		PlayerPrefs.SetInt (GameConstants.LASTSCORE_PREF_KEY, lastScore);
		
		UpdateScoreText ();
	}

	void PlayBooingSound(){	
		for (int i=0; i<crowds.Length; i++){
			if (crowds[i] != null){
				if (crowds[i].activeInHierarchy){
					// Only the first active crowd boos.
					crowdBooSounds[UnityEngine.Random.Range(0,crowdBooSounds.Length)].Play();
					break; // break out of loop
				}
			}
		}
	}

	private void SavePrefsToDisk(){
		PlayerPrefs.Save (); // called on application quit
	}

	public int GetHighScore(){
		return highScore;
	}

	public int GetCurrentScore(){
		return currentScore;
	}

	public int GetLastScore(){
		return lastScore;
	}
}
