/*
 * Plays the assigned hitAudio source at every 2D collision, whatever was hit.
 */
using UnityEngine;

public class PlaySoundWhenCollisionEnter : MonoBehaviour {
	public AudioSource hitAudio;
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		hitAudio.Play();
	}
}
