/*
 * At start, draws this object's trail in the ball-trail sorting layer constant, at order 0.
 */
using UnityEngine;

public class SetSortingLayer : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		transform.
		GetComponent<TrailRenderer>().
		sortingLayerName = GameConstants.LAYER_BALLTRAIL;
		
		transform.
		GetComponent<TrailRenderer>().
		sortingOrder = 0;
	}
}
