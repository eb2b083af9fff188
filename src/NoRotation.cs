using UnityEngine;

public class NoRotation : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
		// Reset every frame, so any rotation from physics is undone.
		transform.rotation = Quaternion.identity;
	}
}
