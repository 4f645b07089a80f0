using System;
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

	/// <summary>Runs frames until the condition holds; fails after a minute of game time.</summary>
	protected static void Until(Func<bool> condition) {
		for (int frame = 0; !condition(); frame++) {
			Assert.True(frame < 3600, "waited a minute");
			Engine.Frame();
		}
	}

	/// <summary>Taps the oldest bomb on the screen once one is there.</summary>
	protected static void TapBomb() {
		while (Run("tap Bomb(Clone)").Contains("no Bomb(Clone) on screen")) {
			Engine.Frame();
		}
	}

	protected static bool Plays(string name) {
		return GameObject.Find(name).GetComponent<AudioSource>().isPlaying;
	}
}
