// A plain stand-in for the Unity engine: the frame loop, time, input, the device and the prefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// The host's side of the engine: the scene's objects, one frame a call, and the device
	/// outputs (sounds, particles, pages, ...) recorded for the host to show.
	/// </summary>
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> outputs = new List<string>();
		public static bool quit;
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		internal static readonly List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>>();

		/// <summary>
		/// Empties the scene and sets time, input, device and prefs back to their defaults.
		/// </summary>
		public static void Reset() {
			objects.Clear();
			outputs.Clear();
			routines.Clear();
			destroys.Clear();
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			Physics2D.gravity = new Vector2(0, -9.81f);
			AudioListener.pause = false;
			Input.Clear();
			Input.acceleration = Vector3.zero;
			SystemInfo.supportsAccelerometer = false;
			Application.platform = RuntimePlatform.LinuxPlayer;
			PlayerPrefs.file = null;
			GUI.skin = null;
			GUI.drawn.Clear();
		}

		/// <summary>
		/// Prefabs are objects kept out of the scene, to be copied by Instantiate.
		/// </summary>
		public static GameObject Prefab(GameObject obj) {
			objects.Remove(obj);
			return obj;
		}

		public static void Frame() {
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			GameObject[] scene = objects.ToArray();
			foreach (MonoBehaviour behaviour in Behaviours(scene, false)) {
				if (!behaviour.enabledSent) {
					behaviour.enabledSent = true;
					behaviour.Send("OnEnable");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours(scene, false)) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Send("Start");
				}
			}
			if (Time.timeScale > 0) {
				Send(scene, "FixedUpdate");
			}
			Send(scene, "Update");
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> routine in routines.ToArray()) {
				WaitForSeconds wait = routine.Value.Current as WaitForSeconds;
				if (routines.Contains(routine) && (wait == null || Time.time >= wait.until) && !routine.Value.MoveNext()) {
					routines.Remove(routine);
				}
			}
			GUI.drawn.Clear();
			Send(scene, "OnGUI");
			GUI.Press(null);
			foreach (KeyValuePair<GameObject, float> destroy in destroys.ToArray()) {
				if (Time.time >= destroy.Value) {
					destroys.Remove(destroy);
					Remove(destroy.Key);
				}
			}
			Input.Clear();
		}

		internal static void Send(GameObject[] scene, string message) {
			foreach (MonoBehaviour behaviour in Behaviours(scene, true)) {
				behaviour.Send(message);
			}
		}

		/// <summary>
		/// Each behaviour is checked as it comes, so one switched off earlier in the frame is
		/// passed over.
		/// </summary>
		private static IEnumerable<MonoBehaviour> Behaviours(GameObject[] scene, bool startedOnly) {
			foreach (GameObject obj in scene) {
				foreach (Component component in obj.components.ToArray()) {
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour != null && obj.activeInHierarchy && (behaviour.started || !startedOnly)) {
						yield return behaviour;
					}
				}
			}
		}

		internal static void Remove(GameObject obj) {
			if (obj.destroyed) {
				return;
			}
			obj.SendMessage("OnDestroy", null);
			obj.destroyed = true;
			objects.Remove(obj);
			routines.RemoveAll(routine => ReferenceEquals(routine.Key.gameObject, obj));
		}

		internal static void Output(string line) {
			outputs.Add(line);
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		/// <summary>
		/// The length of one frame of the host's loop, one physics step each.
		/// </summary>
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch {
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode { Escape, Menu, P }

	/// <summary>
	/// The host sets the input for the next frame; taps, clicks and keys last that frame.
	/// </summary>
	public static class Input {
		private static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		private static bool mouseDown;

		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Vector3 mousePosition { get; private set; }
		public static Vector3 acceleration { get; set; }

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key) {
			return keys.Contains(key);
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static void AddTouch(Touch touch) {
			touches = touches.Append(touch).ToArray();
		}

		public static void PressKey(KeyCode key) {
			keys.Add(key);
		}

		public static void Click(Vector3 position) {
			mouseDown = true;
			mousePosition = position;
		}

		internal static void Clear() {
			keys.Clear();
			mouseDown = false;
			touches = new Touch[0];
		}
	}

	public static class Screen {
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
	}

	public static class SystemInfo {
		public static bool supportsAccelerometer { get; set; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

		public static void OpenURL(string url) {
			Engine.Output("open " + url);
		}

		/// <summary>
		/// Sends OnApplicationQuit to every behaviour, destroys every object of the scene and
		/// ends the host's loop.
		/// </summary>
		public static void Quit() {
			Engine.Send(Engine.objects.ToArray(), "OnApplicationQuit");
			Engine.objects.ToList().ForEach(Engine.Remove);
			Engine.quit = true;
		}
	}

	public static class Handheld {
		public static void Vibrate() {
			Engine.Output("vibrate");
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Kept in memory; Save writes them to the file that the host names, read again when it is
	/// named at the next start.
	/// </summary>
	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		private static string path;

		public static string file {
			get { return path; }
			set {
				path = value;
				prefs.Clear();
				if (path != null && File.Exists(path)) {
					foreach (string line in File.ReadAllLines(path)) {
						string[] pair = line.Split('=');
						prefs[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
		}

		public static int GetInt(string key) {
			int value;
			return prefs.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}

		public static bool HasKey(string key) {
			return prefs.ContainsKey(key);
		}

		public static void Save() {
			if (path != null) {
				File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
			}
		}
	}
}
