/*
 * Once at start, scales the object's width to the main camera's visible width.
 */
using UnityEngine;

public class ScaleToFillScreenWidth : MonoBehaviour {
	
	private float designedForWidth = 1.14f;

	// Use this for initialization
	void Start () 
	{
	    float orthoHeight = Camera.main.orthographicSize * 2;
        // orthographicSize is half the view height. The float product is computed first, so no
        // integer division happens; size 5 at 1920x1080 gives a width of 17.78.
        float orthoWidth = orthoHeight * Screen.width / Screen.height;
        float originalScaleX = transform.localScale.x;
        transform.localScale = new Vector3(orthoWidth/(originalScaleX*designedForWidth), 1,0);
	}
}
