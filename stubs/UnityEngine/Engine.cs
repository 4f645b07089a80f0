// Stands in for the Unity engine: the loaded scene and the frame loop that Unity runs. The host
// registers how each scene is built and drives the frames, taps and button presses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		internal const float frameTime = 1f / 60;
		/// <summary>Builds each scene, by the name that LoadLevel is given.</summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>The loaded scene's objects, oldest first.</summary>
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static string levelToLoad;
		private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal class Timer {
			public MonoBehaviour target;
			public string method;
			public float time, rate;
		}

		/// <summary>Replaces the scene with a new one and runs its first frame.</summary>
		public static void LoadLevel(string name) {
			Action build;
			if (!scenes.TryGetValue(name, out build)) {
				Console.WriteLine("scene " + name + " is missing");
				return;
			}
			objects.Clear();
			timers.Clear();
			touching.Clear();
			GUILayout.buttons.Clear();
			Application.loadedLevelName = name;
			build();
			Frame();
		}

		public static void Frame() {
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour>()) {
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy) {
					behaviour.started = true;
					behaviour.Send("Start", null);
				}
			}
			Physics2D();
			Call("Update");
			foreach (Timer timer in timers.ToList()) {
				if (timers.Contains(timer) && (timer.time -= Time.deltaTime) <= 0) {
					if (timer.rate > 0) {
						timer.time += timer.rate;
					} else {
						timers.Remove(timer);
					}
					timer.target.Send(timer.method, null);
				}
			}
			GUILayout.buttons.Clear();
			Call("OnGUI");
			Input.down = Input.up = false;
			GUILayout.pressed = null;
			objects.RemoveAll(destroyed.Contains);
			timers.RemoveAll(timer => destroyed.Contains(timer.target.gameObject));
			destroyed.Clear();
			if (levelToLoad != null) {
				string name = levelToLoad;
				levelToLoad = null;
				LoadLevel(name);
			}
		}

		/// <summary>Runs the game for that many seconds of frames.</summary>
		public static void Wait(float seconds) {
			for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--) {
				Frame();
			}
		}

		public static void Tap(Vector3 pixel) {
			Input.mousePosition = pixel;
			Input.down = true;
			Frame();
			Input.up = true;
			Frame();
		}

		/// <summary>False when no button with that label was drawn in the last frame.</summary>
		public static bool Press(string label) {
			if (!GUILayout.buttons.Contains(label)) {
				return false;
			}
			GUILayout.pressed = label;
			Frame();
			return true;
		}

		internal static List<T> Active<T>() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
		}

		private static void Call(string methodName) {
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour>()) {
				if (behaviour.started && behaviour.gameObject.activeInHierarchy) {
					behaviour.Send(methodName, null);
				}
			}
		}

		/// <summary>Moves the bodies, then tells each pair of boxes that has just come to overlap, the newer object first.</summary>
		private static void Physics2D() {
			foreach (Rigidbody2D body in Active<Rigidbody2D>()) {
				if (!body.isKinematic) {
					body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
					body.transform.Translate(body.velocity.x * Time.deltaTime, body.velocity.y * Time.deltaTime, 0);
				}
			}
			List<Collider2D> boxes = Active<Collider2D>();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					Collider2D older = boxes[i], newer = boxes[j];
					if (older.Overlaps(newer) && now.Add((older, newer)) && !touching.Contains((older, newer))) {
						newer.gameObject.SendMessage("OnTriggerEnter2D", older);
						older.gameObject.SendMessage("OnTriggerEnter2D", newer);
					}
				}
			}
			touching = now;
		}
	}
}
