/*
 * Places the object distanceFromTheLeftEdgeOfCamera in from the main orthographic camera's left
 * edge, at y 0.
 */
using UnityEngine;

public class MoveToLeftEdge : MonoBehaviour {
	
	public float distanceFromTheLeftEdgeOfCamera;
	
	// Use this for initialization
	void Start () {
		// Size 5 at 1920×1080 gives a width of about 17.8, so the edge is at -8.9 when the camera
		// sits at x 0.
		float cameraWorldWidth = Camera.main.orthographicSize * 2.0f / Screen.height * Screen.width;
		Vector2 newPosition = new Vector2((distanceFromTheLeftEdgeOfCamera - cameraWorldWidth/2),0);
		transform.position = newPosition;
	}
}
