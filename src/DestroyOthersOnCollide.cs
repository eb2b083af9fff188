/*
 * Deactivates, rather than destroys, any object entering this trigger.
 */
using UnityEngine;

public class DestroyOthersOnCollide : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D coll) {
			coll.gameObject.SetActive(false);
	}
}
