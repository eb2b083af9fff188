using UnityEngine;
using System.Collections;

public class DestroyAndEnableWhenFinished : MonoBehaviour {

	// this script attached to animation object (which is a different one than the original one.) when done with animation, it enables the object that sits at 'objectToEnable' (i.e. it should have been disabled until now.)

	public GameObject[] objectsToEnable; //usually the multipier X2 or X3
	public GameObject[] otherObjectsToDestroy; 
	
	// Use this for initialization
	void Start () {
		// Waits for the length of the default animation clip before swapping in the final objects.
		StartCoroutine(DestroyAfterTime(animation.clip.length));
	}
	
	IEnumerator DestroyAfterTime(float timeToWait){
		yield return new WaitForSeconds(timeToWait);
		
		DestroyAll ();
	}

	/// <summary>
	/// Public so LevelManager can skip the animation for levels reached in earlier sessions.
	/// </summary>
	public void DestroyAll(){
		if (objectsToEnable.Length > 0) {
			for (int i = 0; i < objectsToEnable.Length; i++) {
				// Enabled before the destroy so the final form appears as the animation object
				// goes.
				objectsToEnable[i].SetActive (true);
			}
		}
		
		// Destroy takes effect at the end of the frame, so the loop below still runs.
		Destroy (gameObject);
		
		if (otherObjectsToDestroy.Length > 0) {
			for (int i=0; i<otherObjectsToDestroy.Length; i++){
				Destroy (otherObjectsToDestroy[i]);
			}
		}
	}




}
