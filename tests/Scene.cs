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
