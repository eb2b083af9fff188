/*
 * Draws this object on the scoreboard sorting layer, at order 2.
 */
using UnityEngine;

public class AdjustTextSortingPosition : MonoBehaviour {

	// Use this for initialization
	void Start () {
		renderer.sortingLayerName = GameConstants.LAYER_SCOREBOARD;
		renderer.sortingOrder = 2;
	}
}
