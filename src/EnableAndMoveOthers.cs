using UnityEngine;

public class EnableAndMoveOthers : MonoBehaviour {

	public GameObject[] objectsToEnable; //usually the multipier X2 or X3
	/// <summary>
	/// moveTo must have at least as many entries as objectsToEnable, or indexing throws.
	/// </summary>
	public Vector2[] moveTo; //that Vector has as length == length of 'objectsToEnable' array.
	
	// Use this for initialization
	void Start () {
		if (objectsToEnable.Length > 0) {
			for (int i=0; i<objectsToEnable.Length; i++){
				objectsToEnable[i].SetActive (true);
				objectsToEnable[i].transform.position = moveTo[i];
			}
		}
	}

	/// <summary>
	/// Positions are pinned every frame, overriding any other movement.
	/// </summary>
	void Update(){
		if (objectsToEnable.Length > 0) {
			for (int i=0; i<objectsToEnable.Length; i++){
				objectsToEnable[i].transform.position = moveTo[i];
			}
		}
	}
}
