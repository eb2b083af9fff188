using UnityEngine;

public class LowGravityExecute : MonoBehaviour {

	public GameObject ball;
	public AudioSource gameMusic;
	public Animation nightSky;

	public float newGravityScale;
	public float newMusicPitch;
	public float newBallLinearDrag;
	public float timeToLive;

	private float originalGravity;
	private float originalDrag;
	private float originalMusicPitch;
	
	private float timeOfDeath;
	
	// Use this for initialization
	void Start () {
		StartOrEnable ();
	}

	void OnEnable(){
		StartOrEnable ();
	}

	void StartOrEnable(){
		// Originals are saved only when gravity is not already the low value, so low-gravity
		// settings are never saved as the originals.
		if (ball.transform.rigidbody2D.gravityScale != newGravityScale) { //bug fix - will free the multiplier when it starts again while the power up was active.
			originalGravity = ball.transform.rigidbody2D.gravityScale; //needed for non-godzila mode
			ball.transform.rigidbody2D.gravityScale = newGravityScale;
			originalDrag = ball.transform.rigidbody2D.drag;
			ball.transform.rigidbody2D.drag = newBallLinearDrag;
			originalMusicPitch = gameMusic.pitch;
			gameMusic.pitch = newMusicPitch;
			nightSky.Play();
			timeOfDeath = timeToLive + Time.time;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Gravity, drag and music pitch are restored together before the power-up turns itself
		// off.
		if (Time.time >= timeOfDeath) {
			ball.transform.rigidbody2D.gravityScale = originalGravity;
			ball.transform.rigidbody2D.drag = originalDrag;
			gameMusic.pitch = originalMusicPitch;
			gameObject.SetActive(false);
		}
	}
}
