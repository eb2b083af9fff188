/*
 * Once at start, sets the scoreboard TextMesh's colour to scoreboardTextNewColor.
 */
using UnityEngine;

public class ChangeScoreboardsTextColor : MonoBehaviour {

	public GameObject scoreboardText;
	public Color scoreboardTextNewColor;
	private TextMesh scoreboardTextMesh;

	// Use this for initialization
	void Start () {
		scoreboardTextMesh = scoreboardText.GetComponent<TextMesh> ();
		scoreboardTextMesh.color = scoreboardTextNewColor;
	}
}
