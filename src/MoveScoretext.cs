/*
 * Once at start, moves the score GUIText to scoreTextTargetPixelOffset.
 */
using UnityEngine;

public class MoveScoretext : MonoBehaviour {

	public GameObject scoreTextObject;
	public Vector2 scoreTextTargetPixelOffset;
	private GUIText scoreGUIText;

	// Use this for initialization
	void Start () {
		scoreGUIText = scoreTextObject.gameObject.GetComponent<GUIText>();
		scoreGUIText.pixelOffset = scoreTextTargetPixelOffset;
	}
}
