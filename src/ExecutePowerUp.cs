using UnityEngine;

public class ExecutePowerUp : MonoBehaviour {

	public GameObject[] powerUps;
	public GameObject balloonGeneral;

	public GameObject tutorial;
	
	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.tag == "Player"){
			balloonGeneral.GetComponent<AudioSource>().Play();
			
			balloonGeneral.GetComponent<ParticleSystem>().transform.position = transform.position;
			balloonGeneral.GetComponent<ParticleSystem>().Play();
			// Rounding a float range gives the end indices half the chance of the middle ones.
			// With 3 power-ups, 0 covers [0,0.5) and 1 covers [0.5,1.5).
			powerUps[Mathf.RoundToInt(UnityEngine.Random.Range (0f,powerUps.Length-1))].SetActive (true);
			
			if (tutorial != null){
				tutorial.SetActive(true); //show tutorial used for explanation
			}
		}
		// The balloon disappears on any trigger contact, not only the ball's.
		gameObject.SetActive (false);
	}

}
