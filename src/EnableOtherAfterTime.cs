/*
 * Waits timeBeforeEnable seconds after start, then activates every listed object. WaitForSeconds
 * follows Time.timeScale, so a pause delays it.
 */
using UnityEngine;
using System.Collections;

public class EnableOtherAfterTime : MonoBehaviour {

	public GameObject[] objectsToEnable;
	public float timeBeforeEnable;

	// Use this for initialization
	void Start () {
		StartCoroutine(EnableAfterTime(timeBeforeEnable));
	}
	
	IEnumerator EnableAfterTime(float timeToWait){
		yield return new WaitForSeconds(timeToWait);
		if (objectsToEnable.Length > 0) {
			for (int i=0; i<objectsToEnable.Length; i++){
				objectsToEnable[i].SetActive (true);
			}
		}
	}
}
