/*
 * A balloon trigger: when the ball enters, it plays the pop sound and particles at its place,
 * activates one random power-up and shows the tutorial if set.
 */
using UnityEngine;

public class ExecutePowerUp : MonoBehaviour {

	public GameObject[] powerUps;
	public GameObject balloonGeneral;

	public GameObject tutorial;
	
	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.tag == GameConstants.TAG_PLAYER){
			balloonGeneral.GetComponent<AudioSource>().Play();
			
			balloonGeneral.GetComponent<ParticleSystem>().transform.position = transform.position;
			balloonGeneral.GetComponent<ParticleSystem>().Play();
			// Each power-up has the same chance.
			powerUps[UnityEngine.Random.Range (0,powerUps.Length)].SetActive (true);
			
			if (tutorial != null){
				tutorial.SetActive(true); //show tutorial used for explanation
			}
		}
		// Any entering collider, ball or not, hides the balloon.
		gameObject.SetActive (false);
	}

}
