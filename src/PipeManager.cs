/*
 * Places the object under the ball at start and each time it is re-enabled, and plays its sound
 * after a delay. Once timeToLive seconds pass it deactivates itself, so it can be reused by
 * enabling it again.
 */
using UnityEngine;

public class PipeManager : MonoBehaviour {
	public Transform ball;
	public float yOffsetFromBall;
	public float timeToLive;
	public float initialDelaySound;
	
	private float timeOfDeath;
	private float yPosition;

	// Use this for initialization
	void Start () 
	{
		StartOrEnable();
	}
	
	void OnEnable()
	{
		StartOrEnable ();
	}
	
	void StartOrEnable()
	{
		
		audio.PlayDelayed(initialDelaySound);
		
		// Height is the ball's height minus the offset, but never below -0.35. A ball at 0.1 with
		// offset 0.6 gives -0.5, so -0.35 is used.
		if (ball.position.y-yOffsetFromBall > -0.35f)
		{
			yPosition = ball.position.y-yOffsetFromBall;
		}
		else
		{
			yPosition = -0.35f;
		}
			
		transform.position = new Vector3(ball.position.x,yPosition);
		timeOfDeath = Time.time + timeToLive;		
	}

	// Update is called once per frame
	void Update () 
	{
		if (Time.time >= timeOfDeath)
		{
			gameObject.SetActive (false);
		}
	}
}
