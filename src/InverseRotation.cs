/*
 * Each frame resets local rotation to identity, so only the parent's rotation applies.
 */
using UnityEngine;

public class InverseRotation : MonoBehaviour {

	void Update () {
		transform.localRotation = Quaternion.identity;
	}
}
