/*
 * Sets every listed particle system's emission rate to emission, at start and again each frame, so
 * changes to emission take effect at once.
 */
using UnityEngine;

public class TweakParticleSystems : MonoBehaviour {
	
	public ParticleSystem[] particleSystems;
	public float emission;

	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i < particleSystems.Length; i++)
		{
			particleSystems[i].emissionRate = emission; 
		}
	}
	
	void Update ()
	{
		for (int i = 0; i < particleSystems.Length; i++)
		{
			particleSystems[i].emissionRate = emission; 
		}
	}
}
