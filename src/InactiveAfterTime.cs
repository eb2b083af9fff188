using UnityEngine;

public class InactiveAfterTime : MonoBehaviour {

	public float timeToLive;
	
	private float timeOfDeath;
	
	// Use this for initialization
	void Start () {
		timeOfDeath = Time.time + timeToLive;
	}
	
	void OnEnable(){
		timeOfDeath = Time.time + timeToLive;
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time >= timeOfDeath) {
			// Alpha is zeroed before deactivating, so the sprite stays invisible when re-enabled
			// until its colour is restored.
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			gameObject.SetActive(false);
		}
	}

	public void SafelyTurnOff(){
		// The object turns off on its next Update, but only while it is active.
		timeOfDeath = 0;
	}
}
