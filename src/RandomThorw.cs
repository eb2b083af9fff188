/*
 * At start, throws the object from one side toward the other with random force, spin and height.
 */
using UnityEngine;

public class RandomThorw : MonoBehaviour {

	public float throwForceMin;
	public float throwForceMax;
	public float torqueFactorMin;
	public float torqueFactorMax;
	public float spawnYMax;
	public float spawnYMin;
	
	
	// Use this for initialization
	void Start () 
	{
		float sign = 0f;
		// Range(0,2) gives 0 or 1, and minus 1 that is -1 or 0. Sign(0) is 1, so 0 picks sign -1
		// and 1 picks sign 1, each half the time.
		if (Mathf.Sign(UnityEngine.Random.Range(0,2)-1f) >= 0f)
		{
			sign = -1f;
		}
		else
		{
			sign = 1f;
		}
	
		// The object starts at x = 0.4 when pushed left (sign -1) and at -0.4 when pushed right.
		transform.position = new Vector2(-sign*0.4f,UnityEngine.Random.Range (spawnYMin,spawnYMax));
		transform.rigidbody2D.AddForce(Vector2.right*sign*UnityEngine.Random.Range(throwForceMin,throwForceMax));
		transform.rigidbody2D.AddTorque(UnityEngine.Random.Range(torqueFactorMin,torqueFactorMax));
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
	}
}
