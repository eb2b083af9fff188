/*
 * Places this object at the ball's position mirrored across y = 0, then shifted by the offsets.
 */
using UnityEngine;

public class FollowBallAsShadow : MonoBehaviour {

	public GameObject ball;
	public float yOffset;
	public float xOffset;
	
	// Update is called once per frame
	void Update () {
		Vector3 shadowVector = Vector3.Scale (ball.transform.position, new Vector3(1,-1,1));
		// Ball at (1, 2) with yOffset -3 gives (1, -5).
		transform.position = shadowVector + Vector3.up*yOffset + Vector3.right*xOffset;
	}
}
