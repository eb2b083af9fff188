using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example's own scene from its start.
/// </summary>
public abstract class Scene {

	protected Scene() {
		Engine.Reset();
		Play.Start();
	}

	/// <summary>
	/// Starts again with these prefs stored, as a later run would.
	/// </summary>
	protected static List<string> StartWith(params (string key, int value)[] prefs) {
		Engine.Reset();
		foreach ((string key, int value) pref in prefs) {
			PlayerPrefs.SetInt(pref.key, pref.value);
		}
		return Play.Start();
	}

	protected static List<string> Kicks(int count) {
		return Do(Enumerable.Repeat("tap 240 320", count).ToArray());
	}

	protected static List<string> Do(params string[] commands) {
		return commands.SelectMany(Play.Do).ToList();
	}

	protected static GameObject Find(string name) {
		return PlayScene.Find(name);
	}

	protected static GameController Controller {
		get { return Find("GameController").GetComponent<GameController>(); }
	}
}
