/*
 * Eases a GUIText's pixel offset toward a target for durationOfEffect seconds after a delay.
 */
using UnityEngine;

public class BounceDrop : MonoBehaviour {

	public float targetYOffset;
	public float fixedXOffset;

	public float durationOfEffect;
	
	public float delayStart;
	
	private Vector2 targetPosition;
	private float startTime;
	
	// Use this for initialization
	void Start () {
		Debug.Log("Screen.height: " + Screen.height);
		
		// The y target is a fraction of screen height: 0.25 on an 800-pixel screen gives 200.
		targetPosition = new Vector2(fixedXOffset,targetYOffset*Screen.height);
	
		startTime = Time.time + delayStart;
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time >= startTime && Time.time <= startTime + durationOfEffect) {		
			// Covers deltaTime × duration of the remaining gap each frame, slowing near the
			// target.
			gameObject.guiText.pixelOffset = Vector2.Lerp(guiText.pixelOffset, targetPosition, Time.deltaTime * durationOfEffect);
		}
	}
}
