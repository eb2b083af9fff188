/*
 * Shakes gameCamera's local position and rotation with random jitter that shrinks every frame. It
 * also vibrates the device for the first vibrateTime seconds. Shake runs on start and on each
 * enable. Once the jitter reaches zero, the rest pose is restored and this object deactivates
 * itself, so enabling it again starts a new shake.
 */
using UnityEngine;
using System;

public class CameraShaking : MonoBehaviour {

	private Vector3 originPosition;
	private Quaternion originRotation;

	public GameObject gameCamera; //the camera that will vibrate - with all its children - but the children must be available at vibrations start.
	public float shake_decay;
	public float shake_intensity;

	public float vibrateTime;
	private float timeToFinishVibrating;

	private bool shaking = false;
	private Transform _transform;
	private float _shake_intensity = 0;

	void Start(){
		Shake ();
	}

	void OnEnable() {
		// OnEnable runs before Start, so _transform is set before the first Shake uses it.
		_transform = gameCamera.transform;
		Shake ();
	}
	
	void Update(){
		
		if (!shaking) {
			return;
		}
		
		if (_shake_intensity > 0){
			if (Time.time < timeToFinishVibrating){
				Handheld.Vibrate();
			}

			_transform.localPosition = originPosition + UnityEngine.Random.insideUnitSphere * _shake_intensity;
			_transform.localRotation = new Quaternion(
				originRotation.x + UnityEngine.Random.Range(-_shake_intensity,_shake_intensity)*.2f,
				originRotation.y + UnityEngine.Random.Range(-_shake_intensity,_shake_intensity)*.2f,
				originRotation.z + UnityEngine.Random.Range(-_shake_intensity,_shake_intensity)*.2f,
				originRotation.w + UnityEngine.Random.Range(-_shake_intensity,_shake_intensity)*.2f);
			// Decay is per frame, not per second: intensity 0.3 with decay 0.01 lasts about 30
			// frames.
			_shake_intensity -= shake_decay;
		} else {
			shaking = false;
			_transform.localPosition = originPosition;
			_transform.localRotation = originRotation;

			gameObject.SetActive (false);
		}
	}
	
	void Shake(){
		
		if(!shaking) {
			// The rest pose is captured only when not already shaking, so a restart mid-shake
			// keeps the true pose.
			originPosition 						= _transform.localPosition;
			originRotation 						= _transform.localRotation;
		}
		
		timeToFinishVibrating = Time.time + vibrateTime;
		shaking = true;
		_shake_intensity 						= shake_intensity;
	}
	
}
