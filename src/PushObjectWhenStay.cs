/*
 * On each collision, places and aims a particle effect beside the other object and plays a sound
 * scaled by its vertical speed. It then pushes that object sideways by pushForce.
 */
using UnityEngine;

public class PushObjectWhenStay : MonoBehaviour {
	public float pushForce;
	public ParticleSystem collisionParticlesSystem;
	public float offsetX;
	public float velocityToVolumeRatio;
		
	private Vector2 pushForceVector;
	private float inGameSoundLevel;

	
	// Use this for initialization
	void Start () 
	{
		inGameSoundLevel = 1.0f;
		// The force vector is built once here, so changing pushForce after Start has no effect.
		pushForceVector = new Vector2(pushForce,0);
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		ShowParticlesEffect(coll);
		PlayBounceWallSound(coll);
		
		coll.gameObject.transform.rigidbody2D.AddForce(pushForceVector);
	}
	
	void PlayBounceWallSound (Collision2D coll)
	{
		if (audio.mute) 
		{
			inGameSoundLevel = audio.volume;
			audio.mute = false;
		}
		
		audio.volume = inGameSoundLevel*velocityToVolumeRatio*Mathf.Abs(coll.gameObject.rigidbody2D.velocity.y);
		audio.Play();
	}
	
	void ShowParticlesEffect (Collision2D coll)
	{
		// Mathf.Sign returns 1 for zero as well, so an offsetX of 0 aims the particles at 270
		// degrees, like a positive offset.
		if (Mathf.Sign(offsetX) == 1.0f)
		{
			collisionParticlesSystem.transform.eulerAngles = new Vector3(0,270,0);
		}
		else
		{
			collisionParticlesSystem.transform.eulerAngles = new Vector3(0,90,0);	
		}
		// coll.transform belongs to the other object, so the effect sits offsetX to its side.
		collisionParticlesSystem.transform.position = new Vector3(coll.transform.position.x+offsetX,coll.transform.position.y,0);
		collisionParticlesSystem.Play ();
	}
}
