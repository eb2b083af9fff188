/*
 * Runs the game as a console program: each input line is a command that becomes an input action
 * and a number of engine frames, and each command prints only what changed. Main loads the prefs
 * file, prints the first frame's changes from Start, then sends every line through Do until
 * Engine.quit is set or input ends. Do turns the words into a deferred Action and a frame count,
 * or into one error line that runs no frames. Frames takes snapshots before and after, then
 * reports changed state lines, objects switched on or off, new objects and the collected
 * Engine.outputs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Does the engine's part: reads a command a line, turns it into frames of the play scene and
/// tells what changed, a line each.
/// </summary>
public static class Play {

	public static void Main() {
		// The file setter clears the prefs and reloads them from this file if it exists, so saved
		// values are in place before the scene is built.
		PlayerPrefs.file = "game.prefs";
		Print(Start());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Print(Do(line));
		}
		// When input ends without a quit command, a quit is still sent, so OnApplicationQuit runs
		// and every object is destroyed.
		if (!Engine.quit) {
			Print(Do("quit"));
		}
	}

	/// <summary>
	/// Builds the scene on a device with an accelerometer and runs its first frame.
	/// </summary>
	public static List<string> Start() {
		PlayScene.Build();
		// Set after Build but before any frame: Engine.Frame sends Start, so scripts reading this
		// flag in Start already see true.
		SystemInfo.supportsAccelerometer = true;
		return Frames(1, null);
	}

	public static List<string> Do(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return new List<string>();
		}
		Action input;
		// Most commands run two frames after their input.
		int frames = 2;
		try {
			switch (words[0]) {
			case "tap":
				Vector2 touched = Pixel(words);
				// The touch is only added when Frames runs input, after the before-snapshot;
				// Input.Clear at the end of the first frame drops it again.
				input = () => Input.AddTouch(new Touch { position = touched, phase = TouchPhase.Began });
				break;
			case "swipe":
				Vector2 moved = new Vector2(0, Number(words[1]));
				input = () => Input.AddTouch(new Touch { deltaPosition = moved, phase = TouchPhase.Moved });
				break;
			case "click":
				Vector2 clicked = Pixel(words);
				input = () => Input.Click(clicked);
				break;
			case "key":
				// An unknown key name makes Enum.Parse throw ArgumentException, which the filter
				// below turns into an error line.
				KeyCode key = Enum.Parse<KeyCode>(words[1]);
				input = () => Input.PressKey(key);
				break;
			case "tilt":
				float tilt = Number(words[1]);
				// Acceleration is not reset by Input.Clear, so a tilt holds until the next tilt
				// command.
				input = () => Input.acceleration = new Vector3(tilt, 0, 0);
				break;
			case "press":
				string text = string.Join(" ", words.Skip(1));
				input = () => GUI.Press(text);
				break;
			case "hit":
				// Body throws for objects that are missing, inactive or without a collider, so
				// such a hit is reported as unreadable and runs no frames.
				Collider2D a = Body(words[1]), b = Body(words[2]);
				input = () => Contact(a, b);
				break;
			case "leave":
				Collider2D area = Body(words[1]), leaving = Body(words[2]);
				// Only the area gets the message; the leaving body is told nothing.
				input = () => area.gameObject.SendMessage("OnTriggerExit2D", leaving);
				break;
			case "move":
				GameObject body = Active(words[1]);
				Vector2 to = new Vector2(Number(words[2]), Number(words[3]));
				input = () => body.transform.position = to;
				break;
			case "wait":
				// Seconds become frames of fixedDeltaTime each: "wait 1" with the default 0.02
				// gives 50 frames.
				frames = Mathf.RoundToInt(Number(words[1]) / Time.fixedDeltaTime);
				input = null;
				break;
			case "quit":
				frames = 0;
				input = Application.Quit;
				break;
			default:
				throw new ArgumentException("commands are tap, swipe, click, key, tilt, press, hit, leave, move, wait and quit");
			}
		} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
			return new List<string> { "can't read '" + line + "': " + (e is IndexOutOfRangeException ? "a word is missing" : e.Message) };
		}
		return Frames(frames, input);
	}

	/// <summary>
	/// The physics' part: a trigger contact if either collider is one, else a collision, sent to
	/// both while they are active.
	/// </summary>
	private static void Contact(Collider2D a, Collider2D b) {
		bool trigger = a.isTrigger || b.isTrigger;
		a.gameObject.SendMessage(trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? b : new Collision2D(b.gameObject));
		// a's handler runs first and may switch b off, in which case b gets nothing.
		if (b.gameObject.activeInHierarchy) {
			b.gameObject.SendMessage(trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? a : new Collision2D(a.gameObject));
		}
	}

	private static List<string> Frames(int count, Action input) {
		Dictionary<GameObject, bool> wasActive = Engine.objects.ToDictionary(obj => obj, obj => obj.activeSelf);
		string[] before = State();
		if (input != null) {
			input();
		}
		for (int i = 0; i < count && !Engine.quit; i++) {
			Engine.Frame();
		}
		// Quit has removed every object, so State's Find calls would find nothing; state and
		// activity changes are left unreported.
		if (Engine.quit) {
			wasActive.Clear();
		}
		string[] after = Engine.quit ? before : State();
		// State's lines are compared by index, so they must keep a fixed count and order.
		List<string> changes = after.Where((state, i) => state != before[i]).ToList();
		foreach (KeyValuePair<GameObject, bool> obj in wasActive) {
			if (obj.Key == null) {
				changes.Add("gone " + obj.Key.name);
			} else if (obj.Key.activeSelf != obj.Value) {
				changes.Add((obj.Value ? "off " : "on ") + obj.Key.name);
			}
		}
		changes.AddRange(Engine.objects.Where(obj => !wasActive.ContainsKey(obj)).Select(obj => "new " + obj.name));
		// Repeated lines are merged with their count: three "vibrate" lines give "vibrate x3".
		changes.AddRange(Engine.outputs.GroupBy(output => output).Select(group => group.Key + (group.Count() > 1 ? " x" + group.Count() : "")));
		Engine.outputs.Clear();
		return changes;
	}

	private static string[] State() {
		GameObject scoreboard = PlayScene.Find("Scoreboard");
		Rigidbody2D ball = PlayScene.Find("Ball").rigidbody2D;
		// The red colour tag becomes a "(red)" suffix before all other tags are stripped:
		// "<color=#ff0000ff>5</color>" reads as "5 (red)".
		string score = Regex.Replace(PlayScene.Find("ScoreText").guiText.text ?? "", "<color=#ff0000ff>(.*?)</color>", "$1 (red)");
		return new[] {
			"score: " + Regex.Replace(score, "<.*?>", "").Replace("\n", " | "),
			"scoreboard: " + scoreboard.GetComponent<TextMesh>().text + " " + PlayScene.Find("ScoreboardIndicator").GetComponent<SpriteRenderer>().sprite?.name,
			"ball: velocity " + ball.velocity + " spin " + ball.angularVelocity.ToString("0.##"),
			"gravity: " + Physics2D.gravity + " scale " + ball.gravityScale,
			"time scale: " + Time.timeScale,
			"gui: " + string.Join(" | ", GUI.drawn)
		};
	}

	private static GameObject Active(string name) {
		GameObject obj = PlayScene.Find(name);
		// activeInHierarchy also fails when a parent is inactive.
		if (obj == null || !obj.activeInHierarchy) {
			throw new ArgumentException(name + " is not in play");
		}
		return obj;
	}

	private static Collider2D Body(string name) {
		Collider2D collider = Active(name).GetComponent<Collider2D>();
		if (collider == null) {
			throw new ArgumentException(name + " has no collider");
		}
		return collider;
	}

	private static Vector2 Pixel(string[] words) {
		return new Vector2(Number(words[1]), Number(words[2]));
	}

	private static float Number(string word) {
		// The invariant culture means "0.5" parses on any machine, while "0,5" throws
		// FormatException.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	private static void Print(List<string> lines) {
		foreach (string line in lines) {
			Console.WriteLine(line);
		}
	}
}
