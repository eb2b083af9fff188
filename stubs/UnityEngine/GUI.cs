// A plain stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn: each OnGUI pass
// records its controls in GUI.drawn, and the host presses a button or toggle by its text.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine {

	public class GUISkin : Object {
		public Font font;
	}

	public sealed class GUILayoutOption {
	}

	public static class GUI {
		public static readonly List<string> drawn = new List<string>();
		private static readonly GUISkin defaultSkin = new GUISkin();
		private static GUISkin current;
		private static string pressed;

		/// <summary>
		/// Never null when read: clearing it gives the default skin.
		/// </summary>
		public static GUISkin skin {
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		/// <summary>
		/// The button or toggle with this text takes the press at its draw in the next OnGUI pass;
		/// a press that no control takes there is dropped.
		/// </summary>
		public static void Press(string text) {
			pressed = text;
		}

		/// <summary>
		/// Rich-text tags are left out of the recorded text, as they are not shown.
		/// </summary>
		internal static bool Draw(string control, string text) {
			text = Regex.Replace(text, "<[^>]*>", "");
			drawn.Add(control + text);
			if (pressed == text && (control.StartsWith("button") || control.StartsWith("toggle"))) {
				pressed = null;
				return true;
			}
			return false;
		}

		public static void Box(Rect position, string text) {
			Draw("box ", text);
		}

		public static void Box(Rect position, Texture2D image) {
			Draw("box ", image.name);
		}
	}

	public static class GUILayout {
		public static void BeginArea(Rect screenRect) {
		}

		public static void EndArea() {
		}

		public static void BeginHorizontal() {
		}

		public static void EndHorizontal() {
		}

		public static void BeginVertical() {
		}

		public static void EndVertical() {
		}

		public static bool Button(string text) {
			return GUI.Draw("button ", text);
		}

		public static bool Toggle(bool value, string text) {
			bool pressed = GUI.Draw(value ? "toggle on " : "toggle off ", text);
			return pressed ? !value : value;
		}

		public static float HorizontalSlider(float value, float leftValue, float rightValue) {
			value = Math.Clamp(value, leftValue, rightValue);
			GUI.Draw("slider ", value.ToString("0.0"));
			return value;
		}

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) {
			GUI.Draw("scroll ", scrollPosition.y.ToString("0"));
			return scrollPosition;
		}

		public static void EndScrollView() {
		}

		public static void Label(string text) {
			GUI.Draw("label ", text);
		}

		public static void Label(Texture2D image) {
			GUI.Draw("image ", image.name);
		}

		public static GUILayoutOption Width(float width) {
			return new GUILayoutOption();
		}

		public static GUILayoutOption Height(float height) {
			return new GUILayoutOption();
		}
	}
}
