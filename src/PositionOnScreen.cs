/*
 * At start, sets this object's x to a fraction of the main orthographic camera's visible width.
 */
using UnityEngine;

public class PositionOnScreen : MonoBehaviour {

	public float screenWidthRatio;

	// Use this for initialization
	void Start () {
	
		float height = Camera.main.orthographicSize * 2f;
		// For orthographicSize 5 on a 1920x1080 screen, height is 10 and width about 17.8.
		float width  = height * Screen.width / Screen.height;
		
		transform.position = new Vector2(width * screenWidthRatio, transform.position.y) ;
	}
}
