/*
 * On start and each enable, zeroes the other multiplier's timer so it hides on its next Update.
 */
using UnityEngine;

public class DeactivateOtherMultipliers : MonoBehaviour {
	
	public GameObject otherMultiplier;
	
	void Start () {
		StartOrEnable ();
	}

	void OnEnable(){
		StartOrEnable ();
	}

	void StartOrEnable(){
		otherMultiplier.GetComponent<InactiveAfterTime> ().SafelyTurnOff ();
	}
}
