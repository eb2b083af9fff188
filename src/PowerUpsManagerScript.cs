using UnityEngine;

public class PowerUpsManagerScript : MonoBehaviour {
	
	public float powerUpsInterval;
	public float randomRange;
	public GameObject[] powerUpsObjects;
	private float nextPowerUpTime;
	
	void Start () 
	{
        // First spawn comes after the interval plus 0 to randomRange seconds. For example, 10 +
        // 0..5 gives 10 to 15 s.
        nextPowerUpTime = Time.time + powerUpsInterval + Random.Range(0, randomRange);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Time.time >= nextPowerUpTime)
		{
			nextPowerUpTime = Time.time + powerUpsInterval + Random.Range(0, randomRange);
			// The int range gives an index from 0 to Length-1, each with the same chance.
			powerUpsObjects[Random.Range(0, powerUpsObjects.Length)].SetActive(true);
		}
	}
}
