// Stands in for the Unity engine: scene loading, quitting, saved values and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName;
		/// <summary>Set by Quit; the host ends the game when it sees it.</summary>
		public static bool quitting;

		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(string name) {
			Engine.levelToLoad = name;
		}

		public static void Quit() {
			quitting = true;
		}
	}

	public static class PlayerPrefs {
		/// <summary>The file that keeps the values from run to run; with none they stay in memory.</summary>
		public static string file;
		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values() {
			if (values == null) {
				values = new Dictionary<string, int>();
				if (file != null && File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						string[] pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue) {
			int value;
			return Values().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Values()[key] = value;
			if (file != null) {
				File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
			}
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}
}
