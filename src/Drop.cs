using UnityEngine;

public class Drop : MonoBehaviour {
	
	public float speed;

	public float x1;
	public float x2;

	public float yStartPosition;

	// Use this for initialization
	void Start () {
		StartAtTop ();
	}

	void OnEnable () {
		StartAtTop ();
	}

	void StartAtTop(){
		// The sign of a random value picks the side. With x1 1 and x2 3, x falls in [-3,-1] or
		// [1,3].
		transform.position = new Vector3( Mathf.Sign(UnityEngine.Random.Range (-1f,1f)) * UnityEngine.Random.Range (x1,x2), yStartPosition);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so speed is in units per second.
		transform.Translate (Vector3.down * Time.deltaTime * speed );
	}
}
