/*
 * Destroys each non-null object in the list once, when Start runs.
 */
using UnityEngine;

public class DestroyOthersOnEnable : MonoBehaviour {

	public GameObject[] objectsToDistroy; 
	
	// Use this for initialization
	void Start () {
		if (objectsToDistroy.Length > 0) {
			for (int i=0; i<objectsToDistroy.Length; i++){
				if (objectsToDistroy[i] != null){
					Destroy (objectsToDistroy[i]);
				}
			}
		}
	}
}
