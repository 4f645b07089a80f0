// Stands in for the Unity engine: sound, animation and on-screen text and buttons. Nothing is heard or drawn.
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class Animator : Component {
		public Dictionary<string, bool> bools;

		public void SetBool(string name, bool value) {
			if (bools == null) {
				bools = new Dictionary<string, bool>();
			}
			bools[name] = value;
		}
	}

	public class GUIText : Component {
		public string text = "";
	}

	public class GUISkin : Object {
	}

	public static class GUI {
		public static GUISkin skin;
	}

	public class GUILayoutOption {
	}

	public static class GUILayout {
		/// <summary>The labels drawn in the last frame.</summary>
		public static List<string> buttons = new List<string>();
		internal static string pressed;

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

		public static void FlexibleSpace() {
		}

		/// <summary>True once, in the frame after the host pressed this label.</summary>
		public static bool Button(string text, params GUILayoutOption[] options) {
			buttons.Add(text);
			if (pressed != text) {
				return false;
			}
			pressed = null;
			return true;
		}

		public static GUILayoutOption Width(float width) {
			return new GUILayoutOption();
		}

		public static GUILayoutOption Height(float height) {
			return new GUILayoutOption();
		}
	}
}
