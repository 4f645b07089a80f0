// Does the engine's part for the scripts in src/: builds each scene that they load, with the
// objects and prefabs that the scene files would hold and the fields wired as the Inspector would.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// LoadLevel clears the scene before calling one of these builders, so every GameObject a
	/// builder constructs joins the new scene. Register must run before the first LoadLevel.
	/// </summary>
	public static void Register() {
		Engine.scenes["MenuScene"] = MenuScene;
		Engine.scenes["HowToPlayScene"] = HowToPlayScene;
		Engine.scenes["Film"] = Film;
		Engine.scenes["Scene1"] = Scene1;
		Engine.scenes["Hra2"] = Hra2;
		Engine.scenes["WinScene"] = WinScene;
	}

	private static void MenuScene() {
		Camera();
		// At z 5 the background lies behind the buttons at z -5, so Raycast, which keeps the
		// collider with the smallest z, lets the buttons win a tap.
		GameObject background = Make("Background", 0, 0, 5);
		background.AddComponent<AudioSource>();
		GameObject menuObject = Make("Menu", 0, 0, 0);
		menuObject.AddComponent<AudioSource>();
		Menu menu = menuObject.AddComponent<Menu>();
		menu.useLayout = true;
		menu.menuskin = new GUISkin();
		menu.pozadie = Clip("pozadie");
		menu.tap = Clip("tap");
		menu.backGround = background;
		AudioControler sound = Make("Sound", 0, 0, 0).AddComponent<AudioControler>();
		sound.SkriptControler = menuObject;
		sound.backGround = background;
		sound.pozadie = menu.pozadie;
		// Unmute and Mute share one spot and one z. While both are active, a tap there hits
		// Unmute, because Raycast keeps the first of equal-z boxes and objects are kept oldest
		// first.
		sound.Unmute = Button("Unmute", 7, 4, -5, null);
		sound.Unmute.AddComponent<SetPositionMenu>();
		sound.Mute = Button("Mute", 7, 4, -5, null);
		sound.Mute.AddComponent<SetPositionMenu>();
		Clouds();
	}

	private static void HowToPlayScene() {
		GameObject aCamera = Camera().gameObject;
		aCamera.AddComponent<AudioSource>();
		GameObject help = Make("HowToPlay", 0, 0, 0);
		help.AddComponent<AudioSource>();
		HowToPLay howToPlay = help.AddComponent<HowToPLay>();
		howToPlay.useLayout = true;
		howToPlay.menuskin = new GUISkin();
		howToPlay.tap = Clip("tap");
		howToPlay.pozadie = Clip("pozadie");
		howToPlay.aCamera = aCamera;
		Clouds();
	}

	private static void Film() {
		Camera();
		GameObject ufoRay = Make("UfoRay", 0, 0.5f, 0);
		// Hidden and flattened to a tenth of its height until a script activates it.
		ufoRay.SetActive(false);
		ufoRay.transform.localScale = new Vector3(1, 0.1f, 1);
		// At x -10 the ship starts just past the left edge of the screen, which lies at about
		// -8.89.
		UfoFly ufo = Make("Ufo", -10, 2, 0).AddComponent<UfoFly>();
		ufo.ufoRay = ufoRay;
		ufo.school = Make("School", 0, -5, 0);
		ufo.bublina = Button("Bublina", 0, 8, -5, null);
	}

	private static void Scene1() {
		Camera();
		// At 18 by 10 units the box covers the whole 17.8 by 10 view, so any tap that misses a
		// button lands here.
		Button("Background", 0, 0, 5, null).GetComponent<Collider>().size = new Vector3(18, 10, 1);
		GameObject pause = Button("Pause", -8, 4, -5, null);
		pause.AddComponent<SetPosition>();
		// The panel starts hidden, and its buttons are its children, so Raycast cannot hit them
		// until the panel is shown.
		GameObject menuPozadie = PausePanel("MenuPozadie");
		GameObject gameOver = GameOverPanel();
		GameObject srdce = Make("Srdce", -8, 4.2f, -3.3f);
		GameObject[] number = Numbers();
		// Both sound buttons start active here, unlike Hra2, which hides mute.
		GameObject unmute = Button("unmute", 7.7f, 4.2f, -5, null);
		GameObject mute = Button("mute", 7.7f, 4.2f, -5, null);

		// At y -6.5 the ground sits below the bottom edge of the screen at -5, and it is 20 units
		// wide, which spans the whole view.
		GameObject zem = Make("Zem", 0, -6.5f, 0);
		zem.AddComponent<AudioSource>();
		zem.AddComponent<Collider2D>().size = new Vector3(20, 1, 1);
		Naraz naraz = zem.AddComponent<Naraz>();
		naraz.number1 = number[0];
		naraz.number2 = number[1];
		naraz.number3 = number[2];
		naraz.number4 = number[3];
		naraz.number5 = number[4];
		naraz.gameOverPozadie = gameOver;
		naraz.pozadie = Clip("pozadie");
		naraz.unMute = unmute;
		naraz.mute = mute;
		// Parented to the game-over panel, so this text shows only while that panel does.
		naraz.highScoreText = Text("HighScore", gameOver);

		// At y 6.5 this box sits above the top edge of the screen at 5.
		GameObject hornaBariera = Make("HornaBariera", 0, 6.5f, 0);
		hornaBariera.tag = "Bariera";
		hornaBariera.AddComponent<AudioSource>();
		hornaBariera.AddComponent<Collider2D>().size = new Vector3(20, 1, 1);
		hornaBariera.AddComponent<Audio>().kill = Clip("kill");

		// Prefabs are taken out of the scene, so they never start, update or collide. Instantiate
		// adds active copies with started reset.
		GameObject bomb = Prefab("Bomb");
		bomb.tag = "Bomb";
		bomb.AddComponent<BombDestroy>();
		// Velocity drops by 9.81 × 0.1 / 60, about 0.016 units a second, each frame.
		bomb.AddComponent<Rigidbody2D>().gravityScale = 0.1f;
		bomb.AddComponent<Animator>();
		bomb.AddComponent<Collider2D>();
		GameObject laser = Prefab("Laser");
		laser.tag = "Laser";
		laser.AddComponent<NarazLaser>();
		Rigidbody2D ray = laser.AddComponent<Rigidbody2D>();
		ray.gravityScale = 0;
		// With gravity 0 the laser keeps rising at 15 units a second, 0.25 units each frame.
		ray.velocity = new Vector3(0, 15, 0);
		laser.AddComponent<Collider2D>().size = new Vector3(0.2f, 1, 1);

		GameObject manager = Make("GameManager", 0, 0, 0);
		manager.AddComponent<AudioSource>();
		// GameManager and GameManagerLaser share this object, so GetComponent<AudioSource> finds
		// the same source for both.
		GameManager bombs = manager.AddComponent<GameManager>();
		bombs.prefab = bomb;
		// At y 8 the bubble starts above the visible area.
		bombs.bublina = Button("Bublina", 0, 8, -5, null);
		GameManagerLaser lasers = manager.AddComponent<GameManagerLaser>();
		lasers.prefeb = laser;
		lasers.scoreText = Text("Score", null);
		lasers.laser = Clip("laser");

		GameObject pauseMenuObject = Make("PauseMenu", 0, 0, 0);
		pauseMenuObject.AddComponent<AudioSource>();
		PauseMenu pauseMenu = pauseMenuObject.AddComponent<PauseMenu>();
		pauseMenu.menuPozadie = menuPozadie;
		pauseMenu.menuPause = pause;
		pauseMenu.Srdce = srdce;
		pauseMenu.Number1 = number[0];
		pauseMenu.Number2 = number[1];
		pauseMenu.Number3 = number[2];
		pauseMenu.Number4 = number[3];
		pauseMenu.Number5 = number[4];
		pauseMenu.tap = Clip("tap");
		Clouds();
	}

	private static void Hra2() {
		Camera();
		// These prefabs get a Collider, so taps hit them, rather than a Collider2D, so they send
		// no trigger messages.
		GameObject moob = Prefab("Moob");
		moob.AddComponent<Moveing>();
		moob.AddComponent<KillMob>();
		moob.AddComponent<Collider>();
		GameObject healer = Prefab("Healer");
		healer.AddComponent<HealerMoving>();
		healer.AddComponent<Collider>();

		GameObject managerObject = Make("GameManager2hra", 0, 0, 0);
		managerObject.AddComponent<AudioSource>();
		GameManager2hra manager = managerObject.AddComponent<GameManager2hra>();
		manager.moob = moob;
		manager.healer = healer;
		manager.pauseButton = Button("Pause", -8, 4, -5, null);
		manager.pauseButton.AddComponent<SetPosition>();
		manager.pauseMenu = PausePanel("PauseMenu");
		manager.gameOver = GameOverPanel();
		manager.highScoreText = Text("HighScore", manager.gameOver);
		manager.srdceAudio = Make("Srdce", -8, 4.2f, -3.3f);
		manager.srdceAudio.AddComponent<AudioSource>();
		GameObject[] number = Numbers();
		manager.number1 = number[0];
		manager.number2 = number[1];
		manager.number3 = number[2];
		manager.number4 = number[3];
		manager.number5 = number[4];
		manager.unMute = Button("unmute", 7.7f, 4.2f, -5, null);
		manager.mute = Button("mute", 7.7f, 4.2f, -5, null);
		// Only unmute is shown at first, and the Hra2 sound test taps it first.
		manager.mute.SetActive(false);
		manager.scoreText = Text("Score", null);
		// This bubble starts below the screen at y -7; the summary test waits until it reaches
		// -3.5 before tapping it.
		manager.bublina = Button("Bublina", 0, -7, -5, null);
		manager.tap = Clip("tap");
		manager.pozadieAudio = Clip("pozadie");
	}

	private static void WinScene() {
		Camera();
		GameManagerWinScene summary = Make("GameManagerWinScene", 0, 0, 0).AddComponent<GameManagerWinScene>();
		summary.lasersUsedNowText = Text("LasersUsedNow", null);
		summary.lasersUsedBestText = Text("LasersUsedBest", null);
		summary.scoreFirstGameNowText = Text("ScoreFirstGameNow", null);
		summary.scoreFirstGameBestText = Text("ScoreFirstGameBest", null);
		summary.scoreSecondGameNowText = Text("ScoreSecondGameNow", null);
		summary.scoreSecondGameBestText = Text("ScoreSecondGameBest", null);
		summary.healthNowText = Text("HealthNow", null);
		summary.healthBestText = Text("HealthBest", null);
		summary.totalKillsNowText = Text("TotalKillsNow", null);
		summary.totalKillsBestText = Text("TotalKillsBest", null);
		summary.totalScoreNowText = Text("TotalScoreNow", null);
		summary.totalScoreBestText = Text("TotalScoreBest", null);
		// The Hra2 summary test expects this button at x about 7.69 once the scene runs.
		Button("Menu", 7, -4, -5, null).AddComponent<SetPositionMenuWinScene>();
	}

	private static void Clouds() {
		Make("Mrak1", 0, 0, 0).AddComponent<Mrak1Moveing1>();
		Make("Mrak2", 0, 0, 0).AddComponent<Mrak1Moveing2>();
		Make("Mraky", 0, 0, 0).AddComponent<MrakMoveing>().mrak1Prefeb = Prefab("Mrak");
	}

	private static Camera Camera() {
		// Camera.main returns the first active Camera, so each scene builds only one. At z -10,
		// WorldToScreenPoint reports a depth of point.z + 10.
		return Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
	}

	/// <summary>The life digits Number1 to Number5 beside the heart, of which only Number5 shows.</summary>
	private static GameObject[] Numbers() {
		// All five digits share one position, so whichever is active is the one shown.
		GameObject[] number = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			number[i] = Make("Number" + (i + 1), -7, 4.2f, -3.3f);
			number[i].SetActive(i == 4);
		}
		return number;
	}

	/// <summary>Hidden until a script shows it.</summary>
	private static GameObject Panel(string name) {
		// The panel itself has no collider; only its buttons at z -8 take taps, ahead of the
		// game's buttons at z -5.
		GameObject o = Make(name, 0, 0, -7);
		o.SetActive(false);
		return o;
	}

	private static GameObject PausePanel(string name) {
		GameObject panel = Panel(name);
		Button("Menu", -3, -2, -8, panel);
		Button("Play", 0, -2, -8, panel);
		Button("Replay", 3, -2, -8, panel);
		return panel;
	}

	private static GameObject GameOverPanel() {
		GameObject panel = Panel("GameOver");
		Button("Replay", -2, -2, -8, panel);
		Button("Menu", 2, -2, -8, panel);
		return panel;
	}

	private static GUIText Text(string name, GameObject panel) {
		GameObject o = Make(name, 0, 0, 0);
		// HUD texts built with a null panel have no parent, so they stay active.
		o.transform.parent = panel == null ? null : panel.transform;
		return o.AddComponent<GUIText>();
	}

	private static GameObject Make(string name, float x, float y, float z) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>An object that taps can hit, inside the given panel if there is one.</summary>
	private static GameObject Button(string name, float x, float y, float z, GameObject panel) {
		GameObject o = Make(name, x, y, z);
		// A default 1 by 1 box, so a tap must land within 0.5 units of the centre on each axis.
		o.AddComponent<Collider>();
		o.transform.parent = panel == null ? null : panel.transform;
		return o;
	}

	/// <summary>Held outside the scene, only to be copied by Instantiate.</summary>
	private static GameObject Prefab(string name) {
		GameObject o = new GameObject(name);
		// The GameObject constructor has already added it to Engine.objects, so the prefab is
		// removed again here.
		Engine.objects.Remove(o);
		return o;
	}

	private static AudioClip Clip(string name) {
		// The name is what the show command prints for a playing source.
		return new AudioClip { name = name };
	}
}
