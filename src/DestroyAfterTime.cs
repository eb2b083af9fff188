using UnityEngine;

public class DestroyAfterTime : MonoBehaviour {

	public float timeToLive;

	private float timeOfDeath;

	// Use this for initialization
	void Start () {
		// Measured from Start; a zero or negative timeToLive destroys the object on the first
		// Update.
		timeOfDeath = Time.time + timeToLive;
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time >= timeOfDeath) {
			Destroy(gameObject);
		}
	}
}
