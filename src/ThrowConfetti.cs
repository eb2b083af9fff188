/*
 * Restarts the confetti object by deactivating and then reactivating it, so its enable-time
 * behaviour runs again even if it is already active.
 */
using UnityEngine;

public class ThrowConfetti : MonoBehaviour {

	public GameObject myConfetti;

	public void throwIt () 
	{
		myConfetti.SetActive(false);
		myConfetti.SetActive(true);
	}
}
