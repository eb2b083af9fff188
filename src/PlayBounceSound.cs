/*
 * On each collision, shows the menu icon and plays a hit sound that is louder for faster vertical
 * movement of the other body. It also fires a particle burst at the other object and reports a
 * dropped ball to the game controller, which Start finds by tag.
 */
using UnityEngine;

public class PlayBounceSound : MonoBehaviour {
	
	public float velocityToVolumeRatio;
	public float velocityToParticleSpeedRatio;
	
	public ParticleSystem particlesHitGround;
	public float particlesOffsetY;
	
	public GameObject menuIcon;
	
	private GameController myGameController;
	private float inGameSoundLevel;
	

	// Use this for initialization
	void Start () 
	{
		inGameSoundLevel = 1.0f;
		
		GameObject gameControllerObject = GameObject.FindWithTag (GameConstants.TAG_GAME_CONTROLLER);
		if (gameControllerObject != null)
		{
			myGameController = gameControllerObject.GetComponent<GameController>();
		}
		if (myGameController == null)
		{
			Debug.Log ("Cannot find 'GameController' script.");
		}
		
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		menuIcon.SetActive(true);
		// A muted source means its volume was set while muted, so that volume becomes the new
		// level and the source is unmuted.
		if (audio.mute) 
		{
			inGameSoundLevel = audio.volume;
			audio.mute = false;
		}
		
		// Volume is level times ratio times vertical speed, for example 1 x 0.1 x |-4| = 0.4.
		// Particle speed scales with vertical speed the same way.
		audio.volume = inGameSoundLevel*velocityToVolumeRatio*Mathf.Abs(coll.gameObject.rigidbody2D.velocity.y);
		audio.Play();
		particlesHitGround.transform.position  = new Vector3(coll.transform.position.x,coll.transform.position.y+particlesOffsetY,0);
		particlesHitGround.startSpeed = velocityToParticleSpeedRatio*Mathf.Abs(coll.gameObject.rigidbody2D.velocity.y);
		particlesHitGround.Play();
		myGameController.ballDropped();
	}
}
