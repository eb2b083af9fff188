using UnityEngine;

public class FollowBallWithOffset : MonoBehaviour {

	public GameObject ball;
	public Vector2 offsetFromBall;
	
	// Update is called once per frame
	void Update () {
		// Converting to Vector2 sets z to 0.
		transform.position = new Vector2(ball.transform.position.x + offsetFromBall.x,ball.transform.position.y+offsetFromBall.y);
	}
}
