/*
 * Works like the wall bounce sound, but only collisions with objects tagged as the player play it,
 * louder for faster vertical movement.
 */
using UnityEngine;

public class PlaySoundToSpeed : MonoBehaviour {
	
	public float velocityToVolumeRatio;
	
	private float inGameSoundLevel;
	
	// Use this for initialization
	void Start () 
	{
		inGameSoundLevel = 1.0f;
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		// Collisions with other tags are ignored entirely, so the level is not updated either.
		if (coll.gameObject.tag == GameConstants.TAG_PLAYER)
		{
			if (audio.mute) 
			{
				inGameSoundLevel = audio.volume;
				audio.mute = false;
			}
			
			audio.volume = inGameSoundLevel*velocityToVolumeRatio*Mathf.Abs(coll.gameObject.rigidbody2D.velocity.y);
			audio.Play();
		}
	}
}
