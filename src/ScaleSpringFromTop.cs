/*
 * Stretches the object vertically every frame in proportion to the height gap between top and
 * bottom.
 */
using UnityEngine;

public class ScaleSpringFromTop : MonoBehaviour
{
	public GameObject top;
	public GameObject bottom;
	public float scaleRatio;
	
	private float distanceTopToBottom;
	private Vector2 originalScale;

	// Use this for initialization
	void Start ()
	{
		originalScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update ()
	{
		distanceTopToBottom = top.transform.position.y - bottom.transform.position.y;
		// An original y scale of 2, a gap of 1.5 and a ratio of 0.5 give 1.5; x keeps its original
		// value.
		transform.localScale = new Vector2(originalScale.x,(originalScale.y*distanceTopToBottom*scaleRatio));
	}
}
