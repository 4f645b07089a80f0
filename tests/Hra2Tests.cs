/*
 * Drives the Hra2 scene through the example's Run commands and Engine frames, checking the
 * scripts' static fields and the text the host prints. GameTest first loads MenuScene with time
 * running and sound on. This constructor then seeds the saved highscore2hra record and
 * Moveing.health and loads Hra2, so every test starts from the same values. TapAlone and Until
 * step frames until a state is reached, and Until fails after 3600 frames, one minute of game
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Hra2Tests : GameTest {
	public Hra2Tests() {
		// Seeds a stored record that the game-over and summary tests expect to read 0 once a round
		// has been played.
		PlayerPrefs.SetInt("highscore2hra", -2000);
		// Set before the load; TappedCreaturesScoreAndTappedHealersCostTwoLives expects 5 right
		// after Hra2 starts, while the game-over test expects the scene to run out of lives.
		Moveing.health = 2;
		Engine.LoadLevel("Hra2");
	}

	/// <summary>Taps the first creature or healer on the screen once no other stands where it does.</summary>
	private static GameObject TapAlone(string name) {
		GameObject target = null;
		Until(() => {
			// FirstOrDefault takes the oldest match, because Engine.objects keeps creation order.
			target = Engine.objects.FirstOrDefault(o => o.name == name && Program.OnScreen(o));
			// Raycast picks whichever Collider under the tap point is nearest the camera.
			// Requiring no other collider object on the same row within 1 unit in x keeps the
			// default 1-unit boxes from overlapping the target's centre. Rows are whole numbers,
			// so the exact y comparison holds.
			return target != null && !Engine.objects.Any(o => o != target && o.GetComponent<Collider>() != null
				&& Math.Abs(o.transform.position.x - target.transform.position.x) < 1 && o.transform.position.y == target.transform.position.y);
		});
		Run("tap " + name);
		return target;
	}

	[Fact]
	public void FortyCreaturesAndTheHealersCrossOnWholeRows() {
		Moveing.health = 1000;
		HashSet<GameObject> moobs = new HashSet<GameObject>(), healers = new HashSet<GameObject>();
		// 3600 frames at 1/60 s each is 60 seconds of game time.
		for (int frame = 0; frame < 60 * 60; frame++) {
			foreach (GameObject o in Engine.objects.Where(o => o.name == "Moob(Clone)" || o.name == "Healer(Clone)")) {
				// Every creature and healer must sit on a whole-numbered row in every frame, for
				// example y -2 and never -2.3.
				Assert.Equal(Math.Round(o.transform.position.y), o.transform.position.y);
				Assert.True(o.transform.position.x >= -12 && o.transform.position.x <= 11.1f);
				(o.name == "Moob(Clone)" ? moobs : healers).Add(o);
			}
			if (frame == 60 * 10) {
				Assert.True(moobs.Count > 10);
			}
			Engine.Frame();
		}
		Assert.Equal(40, moobs.Count);
		Assert.True(healers.Count > 20);
		Assert.DoesNotContain(Engine.objects, o => o.name == "Moob(Clone)" || o.name == "Healer(Clone)");
		// 1000 - 960 = 40 lives lost, the same as the 40 creatures counted.
		Assert.Equal(960, Moveing.health);
	}

	[Fact]
	public void TappedCreaturesScoreAndTappedHealersCostTwoLives() {
		Assert.Equal(5, Moveing.health);
		// Seeded at 3 so that the tap can be seen adding exactly one, giving 4.
		GameManagerWinScene.totalKills = 3;
		Assert.DoesNotContain(TapAlone("Moob(Clone)"), Engine.objects);
		Assert.Equal(10, GameManager2hra.score2Hra);
		Assert.Equal(1, GameManager2hra.killsMobs);
		Assert.Equal(4, GameManagerWinScene.totalKills);
		Assert.DoesNotContain(TapAlone("Healer(Clone)"), Engine.objects);
		// A creature gives +10, and the healer then takes it to -10, a cost of 20 points.
		Assert.Equal(-10, GameManager2hra.score2Hra);
		Assert.Equal(3, Moveing.health);
		// 0.1 s rounds to 6 frames, enough for the life digits to update.
		Run("wait 0.1");
		// With 3 lives Number3 is shown and the starting digit Number5 is hidden.
		Assert.NotNull(GameObject.Find("Number3"));
		Assert.Null(GameObject.Find("Number5"));
		Until(() => Moveing.health == 2);
		Assert.Equal(2, GameManager2hra.killsMobs);
	}

	[Fact]
	public void TheLastLifeEndsTheGameAndItsPanelLeads() {
		Until(() => GameObject.Find("GameOver") != null);
		Assert.Equal(0, Moveing.health);
		Assert.Equal(0, Time.timeScale);
		Assert.Null(GameObject.Find("Number1"));
		// timeScale is 0 here, so these 60 frames have a deltaTime of 0; Update and OnGUI still
		// run, and the printout lists the HighScore text inside the shown panel.
		Assert.Contains("Highscore: 0", Run("wait 1"));
		// Replay here is the GameOver panel's button at z -8, so it is nearer the camera than the
		// game's own buttons at z -5.
		Run("tap Replay");
		Assert.Equal(5, Moveing.health);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, GameManager2hra.score2Hra);
		Until(() => GameObject.Find("GameOver") != null);
		Run("tap Menu");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeUntilPlay() {
		Run("tap Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("PauseMenu"));
		Run("tap Play");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("PauseMenu"));
		Run("tap Pause");
		Run("tap Replay");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Hra2", Application.loadedLevelName);
		Run("tap Pause");
		Run("tap Menu");
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void SoundTurnsOffAndOn() {
		// Reads the AudioSource that Scenes.Hra2 puts on the GameManager2hra object.
		Assert.True(Plays("GameManager2hra"));
		Run("tap unmute");
		Assert.True(AudioControler.isMute);
		Assert.False(Plays("GameManager2hra"));
		Run("tap mute");
		Assert.False(AudioControler.isMute);
		Assert.True(Plays("GameManager2hra"));
	}

	[Fact]
	public void AfterThirtySevenCreaturesTheBubbleLeadsToTheSummary() {
		Moveing.health = 1000;
		// 1000 lives keep the round from ending while it waits for 37 creatures.
		Until(() => GameManager2hra.killsMobs == 37);
		Until(() => GameObject.Find("Bublina").transform.position.y >= -3.5f);
		Run("tap Bublina");
		Assert.Equal("WinScene", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("highscore2hra", 1));
	}

	[Fact]
	public void TheSummaryRaisesTheRecordsThatThisRoundBeats() {
		// Press only acts if a button with this label was drawn in the last frame; otherwise it
		// returns false and nothing happens.
		Run("press Reset skore");
		PlayerPrefs.SetInt("totalKillsBest", 50);
		GameManagerWinScene.lasersUsed = 60;
		GameManagerWinScene.totalKills = 45;
		NarazLaser.score = 200;
		GameManager2hra.score2Hra = 150;
		Naraz.health = 4;
		Moveing.health = 3;
		Engine.LoadLevel("WinScene");
		string summary = Run("show");
		foreach (string line in new[] { "LasersUsedNow: \"60\"", "LasersUsedBest: \"60\"", "ScoreFirstGameNow: \"200\"", "ScoreSecondGameNow: \"150\"",
			"HealthNow: \"7\"", "HealthBest: \"7\"", "TotalKillsNow: \"45\"", "TotalKillsBest: \"50\"", "TotalScoreBest: \"350\"" }) {
			Assert.Contains(line, summary);
		}
		Assert.Equal(350, PlayerPrefs.GetInt("totalScoreBest", 0));
		Vector3 menu = GameObject.Find("Menu").transform.position;
		// 8.89 is the half-width of the screen in world units: 640 pixels / 72 pixels per unit.
		Assert.Equal(8.89f - 1.2f, menu.x, 2);
		Assert.Equal(-4f, menu.y, 2);
		Run("tap Menu");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(0, GameManagerWinScene.totalKills);
		GameManagerWinScene.lasersUsed = 70;
		Engine.LoadLevel("WinScene");
		// 70 does not replace 60, because for lasers used the lower number is the record; 40 then
		// does replace it.
		Assert.Contains("LasersUsedBest: \"60\"", Run(""));
		GameManagerWinScene.lasersUsed = 40;
		Engine.LoadLevel("WinScene");
		Assert.Contains("LasersUsedBest: \"40\"", Run(""));
	}

	[Fact]
	public void PauseStandsNearTheTopLeftCorner() {
		// The button should stand 0.8 units in from the left edge at -8.89.
		Assert.Equal(-8.89f + 0.8f, GameObject.Find("Pause").transform.position.x, 2);
	}
}
