/*
 * Turns a tap or left click on the ball into a kick. Each Update, while not paused, checks the
 * touch and the click against the ball. A hit stores the point's offset from the ball centre and
 * sets a flag, and the same Update then uses the flag to kick. The kick sets velocity and spin
 * from that offset, plays particles, sounds and the remaining balls' ease effect, and adds score
 * through the GameController found by tag in Start.
 */
using UnityEngine;

public class BallKicking : MonoBehaviour {

	public float kickForceFactorY;
	public float kickForceFactorX;
	public float kickUpForceMin;

	public float torqueFactor; //torque applied to the rotational velocity distance away from the z axis

	private GameController myGameController;

	private bool needsToBeKicked;
	/// <summary>
	/// World-space offset of the hit point from the ball's centre; only its x and y reach the kick.
	/// </summary>
	private Vector3 locallyClickedPos;

	public AudioSource[] audioKickSounds;

	public GameObject[] crowds;
	public AudioSource[] crowdEehSounds;

	public GameObject ballParticleSystem;
	private ParticleSystem kickingEffectParticles;

	public GameObject[] ballsObjects;

	void Start () {
		needsToBeKicked = false;

		GameObject go = GameObject.FindWithTag(GameConstants.TAG_GAME_CONTROLLER);

		kickingEffectParticles = ballParticleSystem.GetComponent<ParticleSystem>();

		if (go != null) {
			myGameController = go.GetComponent<GameController>();
		}
		if (myGameController == null) {
			Debug.Log ("Cannot find 'GameController' script.");
		}
	}

	void Update(){
		if (Time.timeScale != 0) { // if game is not in Pause.
			BallTouchedByTouchScreen();
			BallClicked ();
		}
		if (needsToBeKicked) {
			KickBall(locallyClickedPos);
			needsToBeKicked = false;
		}
	}

	void KickBall(Vector2 localVector){
		KickBallPhysically (localVector);
		PlayParticlesEffect(localVector);

		// here, we go through all balls remaining UI elements and give them an 'EaseEffect'.
		for (int i = 0; i < ballsObjects.Length; i++) {
			// Destroyed (null) and inactive balls are skipped.
			if (ballsObjects [i] != null) {
				if (ballsObjects [i].activeSelf) {
					ballsObjects [i].GetComponent<EaseQuadEffect> ().StartRunning ();
				}
			}
		}
		
		PlayKickingSound ();
		
		myGameController.addOneToCurrentScoreValue();
	}

	void KickBallPhysically(Vector2 localVector){
		// The ball is pushed away from the hit point, and kickUpForceMin is always added upward.
		// Example: offset (0.2, -0.3), X factor 5, Y factor 4, min 3 gives velocity (-1, 4.2).
		rigidbody2D.velocity = new Vector2 (- kickForceFactorX * localVector.x, -kickForceFactorY * localVector.y + kickUpForceMin);
		// Spin grows with how far off-centre horizontally the hit was; a hit at the centre line
		// gives none.
		rigidbody2D.angularVelocity = localVector.x * torqueFactor;
	}

	void PlayKickingSound(){
		// The integer Random.Range excludes its max, so any sound in the array can be picked.
		audioKickSounds[Random.Range(0,audioKickSounds.Length)].Play();
		for (int i=0; i<crowds.Length; i++){
			if (crowds[i] != null){
				if (crowds[i].activeInHierarchy){
					crowdEehSounds[Random.Range(0,crowdEehSounds.Length)].Play();
					crowds[i].gameObject.GetComponent<ThrowConfetti>().throwIt();
					// Only the first active crowd cheers and throws confetti.
					break; // break out of loop
				}
			}
		}
	}

	void PlayParticlesEffect(Vector2 clickPosition){
		// Offset plus the ball's position puts the particles back at the hit point, on z 0.
		kickingEffectParticles.transform.position = new Vector3 ( clickPosition.x , clickPosition.y, 0) + new Vector3(transform.position.x,transform.position.y,0);
		kickingEffectParticles.Play ();
	}

	void BallTouchedByTouchScreen(){
		if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began) {
			Touch touch = Input.touches[0];		   
			TouchOrClickIsOnBall(touch.position);
		}
	}

	void BallClicked(){
		if (Input.GetMouseButtonDown(0)){
			TouchOrClickIsOnBall(Input.mousePosition);
		}	
	}

	void TouchOrClickIsOnBall(Vector2 positionOfClickOrTouch){
		Vector3 basicMousePosition = Camera.main.ScreenToWorldPoint(positionOfClickOrTouch);
		
		// A ray with zero direction returns the collider lying under the point, if any.
		RaycastHit2D hit = Physics2D.Raycast(basicMousePosition, Vector2.zero);
		if (hit.collider != null) {
			if (hit.transform.gameObject.tag == GameConstants.TAG_PLAYER){
				locallyClickedPos = basicMousePosition - transform.position;
				needsToBeKicked = true;
			}
		}
	}
}
