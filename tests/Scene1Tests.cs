/*
 * Drives the first bomb game through Run commands and Until waits, then reads static state on
 * NarazLaser, Naraz, GameManager, GameManagerWinScene and Audio. Each test starts from the
 * constructor: a very low stored high score, a press of Hra in the menu, then a direct load of
 * Scene1. The tests cover the intro, bomb count and pacing, firing and scoring, losing lives, the
 * pause menu, moving on to Hra2, and sound muting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene1Tests : GameTest {
	public Scene1Tests() {
		// At -2000 the stored record is beaten by any score these rounds reach, so a saved value
		// like -1020 can be checked exactly.
		PlayerPrefs.SetInt("highscore", -2000);
		Run("press Hra");
		// Loading Scene1 directly skips the intro wait that pressing Hra starts.
		Engine.LoadLevel("Scene1");
	}

	private static int Count(string name) {
		return Engine.objects.Count(o => o.name == name);
	}

	[Fact]
	public void IntroLiftsTheSchoolThenTheBubbleLeadsOn() {
		// Returns to the menu and dirties score and timeScale first, so the asserts show that
		// pressing Hra resets both.
		Engine.LoadLevel("MenuScene");
		NarazLaser.score = 5;
		Time.timeScale = 0.5f;
		Run("press Hra");
		Assert.Equal(0, NarazLaser.score);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("no Bublina on screen", Run("tap Bublina"));
		Run("wait 12");
		Assert.NotNull(GameObject.Find("UfoRay"));
		Assert.True(GameObject.Find("School").transform.position.y > -3.25f);
		Assert.True(GameObject.Find("Bublina").transform.position.y <= 1.5f);
		Run("tap Bublina");
		Assert.Equal("Scene1", Application.loadedLevelName);
	}

	[Fact]
	public void FiftyOneBombsFallFasterAndFaster() {
		Naraz.health = 1000;
		Run("wait 9.5");
		// Pacing: 9 bombs by 9.5 s, more than 25 by 20 s, and exactly 51 by 50 s.
		Assert.Equal(9, GameManager.bombDrop);
		Run("wait 10.5");
		Assert.True(GameManager.bombDrop > 25);
		Run("wait 30");
		Assert.Equal(51, GameManager.bombDrop);
		Assert.Equal(51, Audio.laserOn);
		Assert.True(GameObject.Find("Bublina").transform.position.y <= 1.5f);
	}

	[Fact]
	public void AHitchThatSpawnsPastTheLastBombStillEndsTheRain() {
		Naraz.health = 1000;
		// Holds at bomb 50, then runs one frame at 60 times speed so a single long frame spawns
		// past 51. The rain must still stop, with the count fixed for 10 s afterward.
		Until(() => GameManager.bombDrop == 50);
		Time.timeScale = 60;
		Engine.Frame();
		Time.timeScale = 1;
		Assert.True(GameManager.bombDrop > 51);
		int dropped = GameManager.bombDrop;
		Run("wait 10");
		Assert.Equal(dropped, GameManager.bombDrop);
		Assert.True(GameObject.Find("Bublina").transform.position.y <= 1.5f);
	}

	[Fact]
	public void ALaserUnderTheTapExplodesTheBombItMeets() {
		GameManagerWinScene.totalKills = 0;
		GameManagerWinScene.lasersUsed = 0;
		TapBomb();
		GameObject bomb = GameObject.Find("Bomb(Clone)");
		GameObject laser = GameObject.Find("Laser(Clone)");
		Assert.Equal(bomb.transform.position.x, laser.transform.position.x, 1);
		// Firing costs 2 points, so the score is -2; a hit adds 10, which gives -2 + 10 = 8.
		Assert.Equal(-2, NarazLaser.score);
		Assert.Equal(1, GameManagerWinScene.lasersUsed);
		Until(() => NarazLaser.score == 8);
		Assert.True(bomb.GetComponent<Animator>().bools["isExplosion"]);
		Assert.Equal(1, GameManagerWinScene.totalKills);
		Assert.Equal(1, Audio.laserOn);
		float y = bomb.transform.position.y;
		Run("wait 0.2");
		// An exploding bomb stops falling and is removed within 0.6 s.
		Assert.Equal(y, bomb.transform.position.y);
		Assert.Null(GameObject.Find("Laser(Clone)"));
		Run("wait 0.4");
		Assert.DoesNotContain(bomb, Engine.objects);
		// A tap on the sound button does not fire, but a tap on Background does.
		Run("tap unmute");
		Assert.Equal(1, GameManagerWinScene.lasersUsed);
		Run("tap Background");
		Assert.Equal(2, GameManagerWinScene.lasersUsed);
		Run("wait 1");
		Assert.Equal(0, Count("Laser(Clone)"));
	}

	[Fact]
	public void LandedBombsCostLivesUntilGameOver() {
		Until(() => Naraz.health == 4);
		// Each landed bomb costs a life and 20 points; health 5 to 4 gives -20.
		Assert.Equal(-20, NarazLaser.score);
		Assert.NotNull(GameObject.Find("Number4"));
		Assert.Null(GameObject.Find("Number5"));
		Until(() => Naraz.health == 0);
		Assert.Null(GameObject.Find("Number1"));
		Assert.Equal(0, Time.timeScale);
		// Five lost lives at -20 each give the -100 printed at game over; taps here fire nothing.
		Assert.Contains("highscore: -100", Run("tap Background"));
		Assert.Equal(0, Count("Laser(Clone)"));
		Run("tap Replay");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, NarazLaser.score);
		Assert.Equal(5, Naraz.health);
		Assert.NotNull(GameObject.Find("Number5"));
		Until(() => Naraz.health == 0);
		Run("tap Menu");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndFiringUntilPlay() {
		Run("tap Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("MenuPozadie"));
		// Pausing moves the heart and the life number to fixed spots.
		Assert.Equal(-1f, GameObject.Find("Srdce").transform.position.x);
		Assert.Equal(2.35f, GameObject.Find("Number5").transform.position.y);
		Run("tap Background");
		Assert.Equal(0, Count("Laser(Clone)"));
		Run("tap Play");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("MenuPozadie"));
		Run("tap Background");
		// After Play a tap fires again and costs 2 points.
		Assert.Equal(-2, NarazLaser.score);
		Run("tap Pause");
		Run("tap Replay");
		Assert.Equal(0, NarazLaser.score);
		Assert.Equal(1, Time.timeScale);
		Run("tap Pause");
		Run("tap Menu");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AfterTheLastBombTheBubbleLeadsToTheSecondGame() {
		Naraz.health = 1000;
		Until(() => Audio.laserOn == 51);
		Run("tap Background");
		Assert.Equal(0, Count("Laser(Clone)"));
		Until(() => GameObject.Find("Bublina").transform.position.y <= 1.5f);
		Run("tap Bublina");
		// The saved value matches 51 landed bombs at -20 each, which is -1020.
		Assert.Equal(-1020, PlayerPrefs.GetInt("highscore", 0));
		Assert.Equal("Hra2", Application.loadedLevelName);
	}

	[Fact]
	public void SoundOffSilencesShotsAndHitsButStillCountsThem() {
		Run("tap unmute");
		Assert.True(AudioControler.isMute);
		Assert.False(Plays("Zem"));
		Assert.NotNull(GameObject.Find("mute"));
		TapBomb();
		Until(() => NarazLaser.score == 8);
		Assert.Equal(1, Audio.laserOn);
		// While muted, shots and hits make no sound but are still scored and counted.
		Assert.False(Plays("GameManager"));
		Assert.False(Plays("HornaBariera"));
		Run("tap mute");
		Assert.True(Plays("Zem"));
	}

	[Fact]
	public void PauseStandsNearTheTopLeftCorner() {
		Vector3 pause = GameObject.Find("Pause").transform.position;
		// -8.89 + 0.8 = -8.09 to two decimal places.
		Assert.Equal(-8.89f + 0.8f, pause.x, 2);
		Assert.Equal(4.2f, pause.y, 2);
	}
}
