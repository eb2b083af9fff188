using UnityEngine;

public class BottleSpawner : MonoBehaviour {

	public GameObject bottle;
	public float timeBetweenBottles;

	private float timeLastThrow;

	void Start(){
		Instantiate (bottle); //create one just as it starts
		timeLastThrow = Time.time;
	}
	
	void Update () {
		// At most one bottle spawns per frame. The interval counts from the frame of the last
		// spawn.
		if (Time.time >= timeLastThrow + timeBetweenBottles) { //repeat after some time
			timeLastThrow = Time.time;
			Instantiate (bottle);
		}
	}
}
