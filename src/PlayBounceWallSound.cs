/*
 * Plays a hit sound on each collision. Its volume is the stored level times velocityToVolumeRatio
 * times the other body's vertical speed.
 */
using UnityEngine;

public class PlayBounceWallSound : MonoBehaviour {
	
	public float velocityToVolumeRatio;

	private float inGameSoundLevel;

	// Use this for initialization
	void Start () 
	{
		inGameSoundLevel = 1.0f;
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		PlayBounceSound(coll);
	}
	
	void PlayBounceSound (Collision2D coll)
	{
		// When the source is muted, its current volume is adopted as the level before unmuting.
		if (audio.mute) 
		{
			inGameSoundLevel = audio.volume;
			audio.mute = false;
		}
		
		audio.volume = inGameSoundLevel*velocityToVolumeRatio*Mathf.Abs(coll.gameObject.rigidbody2D.velocity.y);
		audio.Play();
	}
}
