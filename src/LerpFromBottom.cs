/*
 * On start and each enable, snaps to (0, -0.65), then after delayStart eases toward (fixedX,
 * targetY) for durationOfEffect seconds.
 */
using UnityEngine;

public class LerpFromBottom : MonoBehaviour {

	public float targetY;
	public float fixedX;

	public float durationOfEffect;
	
	public float delayStart;
	
	private Vector2 targetPosition;
	private float startTime;
	
	// Use this for initialization
	void Start () {
		StartOrEnable ();
	}

	void OnEnable(){
		StartOrEnable ();
	}

	void StartOrEnable(){
		//reset position:
		transform.position = new Vector2(0,-0.65f);

		targetPosition = new Vector2(fixedX,targetY);
		
		startTime = Time.time + delayStart;
	}
	
	// Update is called once per frame
	void Update () {		
		if (Time.time >= startTime && Time.time <= startTime + durationOfEffect) {
			// Covers deltaTime × duration of the remaining gap each frame, so it slows near the
			// target.
			transform.position = Vector2.Lerp(transform.position, targetPosition, Time.deltaTime * durationOfEffect);
		}
	}
}
