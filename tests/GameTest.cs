using UnityEngine;
using Xunit;

// The engine stand-in and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test in MenuScene, with sound on and time running, as the example starts.</summary>
public abstract class GameTest {
	protected GameTest() {
		Time.timeScale = 1;
		AudioControler.isMute = false;
		Application.quitting = false;
		Scenes.Register();
		Engine.LoadLevel("MenuScene");
	}

	protected static string Run(string command) {
		return Program.Run(command);
	}

	protected static bool Plays(string name) {
		return GameObject.Find(name).GetComponent<AudioSource>().isPlaying;
	}
}
