using UnityEngine;

public class ShowSomeTimeAndDestroy : MonoBehaviour {

	public float splashDuration;
	public GameObject[] myGameObjects;
	
	private float endSplash;

	// Use this for initialization
	void Start () 
	{
		transform.GetComponent<AudioSource>().Play();
		endSplash = Time.time + splashDuration;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The isPlaying check stops the animation restarting every frame. The object is destroyed
		// when the clip ends.
		if (Time.time >= endSplash && !animation.isPlaying)
		{
			animation.Play();
			Destroy(gameObject, animation.clip.length);
		}
	}
}
