/*
 * At start, draws this object's particles in the "Ball" sorting layer at order 1.
 */
using UnityEngine;

public class SetLayer : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		gameObject.particleSystem.renderer.sortingLayerName = "Ball";
		gameObject.particleSystem.renderer.sortingOrder = 1;
	}
	
}
