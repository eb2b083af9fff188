using UnityEngine;

public class SpawnBalloon : MonoBehaviour 
{
	public Transform prefabBalloon;

	// Use this for initialization
	void Start () 
	{
		// Spawns one balloon per Start, at the prefab's own position.
		Instantiate (prefabBalloon);
	}	
}
