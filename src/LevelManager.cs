/*
 * Maps the high score to a level using ascending score thresholds, shows the next target on the
 * scoreboard and reveals world upgrades. At startup GameController calls SetupWorldInitialProgress
 * to show every level already earned. On each new high-score point it calls CheckLevelReached.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameController gameController;

	public GameObject scoreboardText;
	public GameObject scoreboardImage;
	public GameObject[] upgrades;
	public GameObject[] finalForms;
	public Sprite[] levelIndicators;

	private int currentLevel;
	private TextMesh scoreboardTextMesh;
	private SpriteRenderer scoreboardImageSpriteRenderer;

	private int[] levelsReachedAt = new int[17] { 10, 20, 30, 45, 55, 70, 85, 100, 110, 125, 140, 155, 170, 185, 195, 205, 250 };

	// Use this for initialization
	void Start () {
		currentLevel = 0;

		scoreboardTextMesh = scoreboardText.GetComponent<TextMesh> ();
		scoreboardImageSpriteRenderer = scoreboardImage.GetComponent<SpriteRenderer> ();
	}

	public void SetupWorldInitialProgress(){
		for (int i=0; i<GetCurrentLevel(); i++) {
			// DestroyAll finishes the upgrade animation at once. upgrades and finalForms need an
			// entry for every reached level.
			upgrades [i].GetComponent<DestroyAndEnableWhenFinished> ().DestroyAll ();
			finalForms[i].SetActive(true);
		}
		SetScoreboardInfo ();
	}

	private void SetScoreboardInfo(){
		if (GetCurrentLevel() >= levelsReachedAt.Length) {
			scoreboardTextMesh.text = "FINISH!";
		} else {
			// Level 0 shows "HIT 10:"; the "00" format pads single digits.
			scoreboardTextMesh.text = "HIT " + levelsReachedAt [GetCurrentLevel ()].ToString ("00") + ":";
		}
		// The level reaches 17 when all thresholds are passed, so levelIndicators needs 18
		// sprites.
		scoreboardImageSpriteRenderer.sprite = levelIndicators [GetCurrentLevel ()];
	}

	public int GetCurrentLevel(){
		// Recounted from the high score on every call: 50 passes 10, 20, 30 and 45, giving 4.
		currentLevel = 0;
		for (int i=0; i<levelsReachedAt.Length; i++) {
			if (gameController.GetHighScore () >= levelsReachedAt [i]) {
				currentLevel++;
			}
		}
		return currentLevel;
	}

	public void CheckLevelReached(){
		for (int i=0; i<levelsReachedAt.Length; i++) {
			// Only an exact match triggers an upgrade.
			if (gameController.GetCurrentScore () == levelsReachedAt [i]) {
				upgrades [i].SetActive (true);
			}
		}
		//reset score boards info
		SetScoreboardInfo ();
	}

}
