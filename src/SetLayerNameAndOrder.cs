/*
 * At start, puts this object's particle renderer in the sorting layer and order chosen in the
 * inspector.
 */
using UnityEngine;

public class SetLayerNameAndOrder : MonoBehaviour {
	
	public string layerName;
	public int orderInLayer;
	
	// Use this for initialization
	void Start () 
	{
		gameObject.particleSystem.renderer.sortingLayerName = layerName;
		gameObject.particleSystem.renderer.sortingOrder = orderInLayer;
	}
	
}
