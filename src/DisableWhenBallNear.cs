using UnityEngine;

public class DisableWhenBallNear : MonoBehaviour {

	public float nearDistanceThreshold;

	public GameObject menuSprite;
	public GameObject ball;

	// Update is called once per frame
	void Update () {
		// Re-enabled every frame so the sprite comes back once the ball moves away.
		menuSprite.SetActive (true);
		if( ballIsNear() ){
			menuSprite.SetActive (false);
		}
	}

	private bool ballIsNear(){
		float distance = Vector3.Distance(transform.position, ball.transform.position);
		// The threshold is a straight-line distance in world units.
		if( distance < nearDistanceThreshold ){

			return true;
		}
		return false;

	}


}
