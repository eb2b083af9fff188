using UnityEngine;

public class InactiveAfterTimeOnly : MonoBehaviour {
	
	public float timeToLive;
	
	private float timeOfDeath;
	
	// Use this for initialization
	void Start () {
		timeOfDeath = Time.time + timeToLive;
	}
	
	/// <summary>
	/// The timer restarts on every enable. Unlike InactiveAfterTime, the sprite colour is left
	/// alone.
	/// </summary>
	void OnEnable(){
		timeOfDeath = Time.time + timeToLive;
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time >= timeOfDeath) {
			gameObject.SetActive(false);
		}
	}
}
