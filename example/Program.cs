// Does the engine's part for the scripts in src/: starts in MenuScene and turns the typed
// commands into taps, button presses and frames, printing what the player would see.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program {
	public static void Main() {
		// Set before anything reads a value, because PlayerPrefs loads the file only on first use;
		// saved records then carry over between runs.
		PlayerPrefs.file = "playerprefs.txt";
		Scenes.Register();
		Engine.LoadLevel("MenuScene");
		// An empty command falls into case "" and only prints the starting scene.
		Console.Write(Run(""));
		string line;
		// Ends at end of input, on "quit", or once a command has led a script to call
		// Application.Quit.
		while (!Application.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			Console.Write(Run(line));
		}
	}

	/// <summary>Runs one command and returns what it prints.</summary>
	public static string Run(string line) {
		StringBuilder output = new StringBuilder();
		// Splitting into at most two parts lets labels hold spaces: "press Reset skore" gives
		// "press" and "Reset skore".
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "":
		case "show":
			break;
		case "tap":
			// One frame is drawn before the player taps what it shows.
			Engine.Frame();
			// The first match wins, so the oldest active object of that name whose position lies
			// on screen is the one tapped.
			GameObject target = Engine.objects.FirstOrDefault(o => o.name == argument && o.activeInHierarchy && OnScreen(o));
			if (target == null) {
				output.AppendLine("no " + argument + " on screen");
			} else {
				Engine.Tap(Camera.main.WorldToScreenPoint(target.transform.position));
			}
			break;
		case "press":
			// Fails unless OnGUI drew that label in the frame before.
			if (!Engine.Press(argument)) {
				output.AppendLine("no button " + argument);
			}
			break;
		case "wait":
			float seconds;
			// The invariant culture makes "2.5" parse the same on any system; Wait then runs 2.5 ×
			// 60 = 150 frames.
			if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Engine.Wait(seconds);
			} else {
				output.AppendLine("wait takes seconds, such as wait 2.5");
			}
			break;
		default:
			output.AppendLine("commands: tap NAME, press LABEL, wait SECONDS, show, quit");
			break;
		}
		output.AppendLine("scene " + Application.loadedLevelName);
		// Texts inside hidden panels are skipped, since activeInHierarchy also checks the parents.
		foreach (GUIText text in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<GUIText>())) {
			output.AppendLine("  " + text.gameObject.name + ": \"" + text.text + "\"");
		}
		output.AppendLine("  buttons: " + string.Join(", ", GUILayout.buttons));
		if (words[0] == "show") {
			Show(output);
		}
		if (Application.quitting) {
			output.AppendLine("the game has ended");
		}
		return output.ToString();
	}

	public static bool OnScreen(GameObject o) {
		Vector3 pixel = Camera.main.WorldToScreenPoint(o.transform.position);
		// With the camera at x 0 and 72 pixels per unit, x 8 maps to 8 × 72 + 640 = 1216, which is
		// on screen, while x 9 maps to 1288, which is off. The edges count as on screen.
		return pixel.x >= 0 && pixel.x <= Screen.width && pixel.y >= 0 && pixel.y <= Screen.height;
	}

	private static void Show(StringBuilder output) {
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy)) {
			Vector3 p = o.transform.position;
			output.Append(string.Format(CultureInfo.InvariantCulture, "  {0} ({1:0.00}, {2:0.00}, {3:0.00})", o.name, p.x, p.y, p.z));
			foreach (AudioSource source in o.components.OfType<AudioSource>().Where(s => s.isPlaying)) {
				output.Append(" plays " + (source.clip == null ? "nothing" : source.clip.name));
			}
			// Animators that never had SetBool are skipped, and only the names set to true are
			// printed.
			foreach (Animator animator in o.components.OfType<Animator>().Where(a => a.bools != null)) {
				output.Append(" " + string.Join(" ", animator.bools.Where(b => b.Value).Select(b => b.Key)));
			}
			output.AppendLine();
		}
	}
}
