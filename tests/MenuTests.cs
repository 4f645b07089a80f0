/*
 * Checks the main menu by sending text commands through Run and reading PlayerPrefs, the loaded
 * scene, the quitting flag, object positions and whether named objects play sound. The tests cover
 * score reset, moving to help and back, quitting, muting, drifting clouds and button placement.
 * The last test starts the program as a separate dotnet process in a temporary folder. It uses
 * that process to confirm that the high score is written to playerprefs.txt and read again by the
 * next run.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void MenuButtonsLoadQuitAndReset() {
		Assert.True(Plays("Background"));
		// Seeds a nonzero score so the reset is seen to clear it; reading with a default of -1
		// tells a key set to 0 apart from a missing key.
		PlayerPrefs.SetInt("highscore2hra", 40);
		Run("press Reset skore");
		foreach (string key in new[] { "totalScoreBest", "totalKillsBest", "healthBest", "laserusedBest", "highscore", "highscore2hra" }) {
			Assert.Equal(0, PlayerPrefs.GetInt(key, -1));
		}
		Run("press Pomoc");
		Assert.Equal("HowToPlayScene", Application.loadedLevelName);
		Run("press Back");
		// Quitting must still be false here so that the true after Koniec is caused by that press
		// alone.
		Assert.False(Application.quitting);
		Assert.Contains("the game has ended", Run("press Koniec"));
		Assert.True(Application.quitting);
	}

	[Fact]
	public void UnknownNamesAreAnswered() {
		Assert.Contains("no button Nothing", Run("press Nothing"));
		Assert.Contains("no Nothing on screen", Run("tap Nothing"));
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void SoundOffStopsMusicAndCarriesIntoHelp() {
		// Tapping Unmute mutes, and the button swaps for Mute, so the name to tap alternates with
		// the state.
		Run("tap Unmute");
		Assert.True(AudioControler.isMute);
		Assert.False(Plays("Background"));
		Assert.Null(GameObject.Find("Unmute"));
		Run("tap Mute");
		Assert.True(Plays("Background"));
		Assert.Null(GameObject.Find("Mute"));
		Run("tap Unmute");
		// The muted state carries into the help scene and back.
		Run("press Pomoc");
		Assert.False(Plays("Main Camera"));
		Run("press Back");
		Assert.False(Plays("Background"));
		Assert.NotNull(GameObject.Find("Mute"));
	}

	[Fact]
	public void HelpPlaysMusicAndGoesBack() {
		Run("press Pomoc");
		Assert.True(Plays("Main Camera"));
		Run("press Back");
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void CloudsDriftAndKeepTheirPlaceAcrossScenes() {
		float x = GameObject.Find("Mrak2").transform.position.x;
		Run("wait 10");
		Vector3 moved = GameObject.Find("Mrak2").transform.position;
		// Ten seconds of drift must move the cloud right by more than 0.7 units.
		Assert.True(moved.x > x + 0.7f);
		Run("press Pomoc");
		Assert.Equal(moved.x, GameObject.Find("Mrak2").transform.position.x, 0.01);
		Assert.Equal(moved.y, GameObject.Find("Mrak2").transform.position.y, 0.01);
	}

	[Fact]
	public void SoundButtonsStandNearTheTopRightCorner() {
		Vector3 unmute = GameObject.Find("Unmute").transform.position;
		Assert.Equal(8.89f - 1.2f, unmute.x, 2);
		Assert.Equal(4f, unmute.y, 2);
	}

	/// <summary>
	/// Writes every command and then closes stdin so the game reaches end of input. Stderr is
	/// drained in the background so that a full error pipe cannot block the process while stdout is
	/// read to its end.
	/// </summary>
	private static string Play(string folder, string commands) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) {
			WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
		};
		using (Process game = Process.Start(start)) {
			game.StandardInput.Write(commands);
			game.StandardInput.Close();
			game.BeginErrorReadLine();
			string output = game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			return output;
		}
	}

	[Fact]
	public void RecordsLastFromRunToRun() {
		string folder = Directory.CreateTempSubdirectory().FullName;
		// Seeds a stored record of -200, which a round scoring -100 beats.
		File.WriteAllText(Path.Combine(folder, "playerprefs.txt"), "highscore=-200\n");
		string round = "press Hra\nwait 12\ntap Bublina\nwait 25\n";
		Assert.Contains("highscore: -100", Play(folder, round));
		Assert.Contains("highscore=-100", File.ReadAllText(Path.Combine(folder, "playerprefs.txt")));
		// A second run gives the same -100, read back from the file written by the first run.
		Assert.Contains("highscore: -100", Play(folder, round));
		Directory.Delete(folder, true);
	}
}
