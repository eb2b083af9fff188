using UnityEngine;

public class EaseQuadEffect : MonoBehaviour {

	// This script uses functions of easeInOutQuad to influence some change in a value.

	public float initValue; //0 for example, the start point of change.
	public float changeInValue; //1 for ex. the change from original (total delta)

	public float scaleEffectDuration; // or could say: 'time of acceleration of change'.

	private float initScaleEffectTime;

	private bool running;

	void Start(){
		initScaleEffectTime = 0;
		running = false;
	}
	
	// Update is called once per frame
	void Update () {
       	if (running){
			// Zero marks "not started"; the first running frame stamps the start time.
			if (initScaleEffectTime == 0){ //init it only once, when 'running' is set to true.
				initScaleEffectTime = Time.time;
			}
			if (Time.time >= initScaleEffectTime + scaleEffectDuration){ // we are done.
				running = false;
				initScaleEffectTime = 0;
				// Always ends at scale 1, whatever initValue and changeInValue are.
				transform.localScale = new Vector3(1,1,1);
			} else { // we are still running.
				float currentTime = Time.time - initScaleEffectTime;
				// z scale is set to 0.
				transform.localScale = new Vector3 (
												EaseInOutQuad(currentTime,initValue,changeInValue,scaleEffectDuration), 
												EaseInOutQuad(currentTime,initValue,changeInValue,scaleEffectDuration), 
												0);
			}
		} 
	}

	public void StartRunning(){
		// Calling this while already running does not restart the timing.
		running = true;
	}

	float EaseInOutQuad (float t, float b, float c, float d)
	{
		// t is elapsed seconds and d the duration: the value goes from b to b+c, slow at both ends.
		t /= d/2;
		if (t < 1) return c/2*t*t + b;
		return -c/2 * ((--t)*(t-2) - 1) + b;

	}
}
