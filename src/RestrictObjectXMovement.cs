using UnityEngine;

public class RestrictObjectXMovement : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{}

	// Update is called once per frame
	void Update ()
	{
		// Pins x to 0 every frame; only y keeps moving.
		transform.position = new Vector2(0.0f,transform.position.y);
	}
}
