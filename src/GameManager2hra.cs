using System;
using UnityEngine;

/// <summary>
/// Drives the second game: spawns creatures and healers, shows the lives left, handles every tap in
/// the scene and stores the high score. Score and kill count are static so other scenes can read
/// them after this one unloads.
/// </summary>
public class GameManager2hra : MonoBehaviour {
	public GameObject gameOver;//Premenla sme s gameObjektom
	private float randomTime;//premenna typu float, random timer
	private int ySuradnica;//Y suradnica
	private Vector3 pozicia;
	public GameObject moob;//premenla gemeObject, do hry je dajeme mob, aby sme z mobu vytvorili gameObject
	public GameObject healer;
	private int lvl2 = 0;
	public GameObject number1;
	public GameObject number2;
	public GameObject number3;
	public GameObject number4;
	public GameObject number5;
	public GameObject pauseMenu;
	public AudioClip tap;
	public GameObject pauseButton;
	public GameObject mute;
	public GameObject unMute;
	public GameObject srdceAudio;
	public AudioClip pozadieAudio;
	public GameObject pozadie;
	public GUIText scoreText;//premenla typu GUIText, (text score 2 hra)
	public static int score2Hra = 0;//premenna typu int, score2Hra
	public GUIText highScoreText;//premenna typu int, highScroeText
	private int highscore2hra;//premenna typu int
	public static int killsMobs = 0;
	public GameObject bublina;
	public GameObject bublinaText1;
	public GameObject bublinaText2;
	
	/// <summary>
	/// Every timer schedules by method name, so renaming CreateMoobs or CreateHeelers without
	/// changing these strings stops spawning silently.
	/// </summary>
	void Start(){
		
		//funkcie invoke, každú sekundú sa opakuje CreateMobs a poslednej je odkadiaľ sa má spúšťať funkcia
		InvokeRepeating("CreateMoobs", 0.5f, 1.4f);
		// Both healer timers call the same method and run side by side, so from one second on
		// healers come about every 0.5 s and again every 1.5 s.
		InvokeRepeating("CreateHeelers", 1.0f, 0.5f);
		InvokeRepeating("CreateHeelers", 1.0f, 1.5f);
		
		//nastavenie zvuku, nastavia sa za sebou clip pozadieAudio - zvuk
		GetComponent<AudioSource>().clip = pozadieAudio;
		srdceAudio.GetComponent<AudioSource>().clip = tap;	
		if (!AudioControler.isMute) {//ak nieje v nastaveniach vypnutý zvuk, spustí sa
			GetComponent<AudioSource>().Play();
		} else {//inak zistíš že zvuk je vypnutý a tlačidlá SETTINGS sa prepnú
			mute.SetActive(true);
			unMute.SetActive(false);
		}
		// The statics keep their values across scene loads, so they are cleared here and a replay
		// does not start from the last totals or lives.
		killsMobs = 0;
		score2Hra = 0;
		Moveing.health = 5;
	}
	 
	
	/// <summary>
	/// The tap handler runs before the lives display, so a healer tap that drops health below zero
	/// ends the game in the same frame.
	/// </summary>
	void Update () {
		Debug.Log(killsMobs);
		PauseMenu1();
		HealthCounter();
		scoreText.text = "Score: " + score2Hra.ToString();//ukazovateľ score 2 hra
		//ak je killsMobs väčšie ako 36 povysuje sa bublina
		if (killsMobs > 36) {
			//funckicia, obraz bubliny stúpa na vyšku
			if (bublina.transform.position.y < -3.5) {
				// The bubble rises 1.2 units per second.
				bublina.transform.Translate(0, Time.deltaTime * 1.2f, 0);
			}
		}
	}
	
	// vytvorenie mobsov
	void CreateMoobs(){ 
		// The int overload of Random.Range excludes the maximum, so spawns land on whole y values
		// from -4 to 3.
		ySuradnica = UnityEngine.Random.Range (minSr, maxSr); //vyber randomnej suradnice
		pozicia = new Vector3 (-12, ySuradnica, -3); //premenna typu Vector3
		Instantiate (moob, pozicia, moob.transform.rotation);
		//spravit level
		lvl2++;
		//ak je lvl2 1 tak v 2 sekundy sa znova vytvorí mob a pojde dalej
		if (lvl2 == 1) {
			// Each call adds another repeating timer and leaves the older ones running. After the
			// first creature, a 1.4 s and a 2.1 s timer both spawn, so lvl2 keeps rising faster as
			// timers stack.
			InvokeRepeating("CreateMoobs", 1.0f, 2.1f);
		}
		//ak je lvl2 10 tak v 3.4 sekundy sa znova vytvorí mob a pojde dalej
		if (lvl2 == 10) {
			InvokeRepeating("CreateMoobs", 1.0f, 3.4f);
		}
		//ak je lvl2 20 tak v 3.4 sekundy sa znova vytvorí mob a pojde dalej
		if (lvl2 == 20) {
			InvokeRepeating("CreateMoobs", 1.0f, 3.4f);
		}
		//ak je lvl2 30 tak v 3.4 sekundy sa znova vytvorí mob a pojde dalej
		if (lvl2 == 30) {
			InvokeRepeating("CreateMoobs", 1.0f, 3.4f);
		}
		//ak je lvl2 40 ukončí sa parametre
		if (lvl2 == 40) {
			// At 40 spawns every stacked creature timer and both healer timers stop, which ends
			// the round's spawning.
			CancelInvoke("CreateMoobs");
			CancelInvoke("CreateHeelers");
		}
	}
	
	//vytvorenie lieciteľov
	void CreateHeelers(){ 
		ySuradnica = UnityEngine.Random.Range (minSr, maxSr);//vyber randomnej suradnice
		pozicia = new Vector3 (-12, ySuradnica, -3);//premenna typu Vector3
		Instantiate (healer, pozicia, healer.transform.rotation);
	}
	

	/// <summary>
	/// These initialisers run when the object is created, before Start, so the spawn methods always
	/// see the range.
	/// </summary>
	private int minSr = -4;//premenna typu int, minimálne suradnice kam sa vygeneruje mob popripade healer
	private int maxSr = 4;//premenna typu int, maximálne suradnice kam sa vygeneruje mob popripade healer
    
	//counter života
	void HealthCounter(){//premenna typu int, health, farebný začínajúc od 5-tky
		// A health of 0 or less matches no case; it hides every digit and ends the game below.
		switch (Moveing.health){ //výber SET ACTIVE
		case 5: //jednotlivé farebne hodnoty vypínajú a spúštajú stav door_clasik
			number5.SetActive(true);
			number4.SetActive(false);
			number3.SetActive(false);
			number2.SetActive(false);
			number1.SetActive(false);
			break;
		case 4://jednotlivé farebne hodnoty vypínajú a spúštajú stav door_clasik
			number4.SetActive(true);
			number5.SetActive(false);
			number3.SetActive(false);
			number2.SetActive(false);
			number1.SetActive(false);
			break;
		case 3://jednotlivé farebne hodnoty vypínajú a spúštajú stav door_clasik
			number3.SetActive(true);
			number4.SetActive(false);
			number5.SetActive(false);
			number2.SetActive(false);
			number1.SetActive(false);
			break;
		case 2://jednotlivé farebne hodnoty vypínajú a spúštajú stav door_clasik
			number5.SetActive(false);
			number2.SetActive(true);
			number4.SetActive(false);
			number3.SetActive(false);
			number1.SetActive(false);
			break;
		case 1://jednotlivé farebne hodnoty vypínajú a spúštajú stav door_clasik
			number1.SetActive(true);
			number2.SetActive(false);
			number3.SetActive(false);
			number4.SetActive(false);
			number5.SetActive(false);
			break;
		}
		//ak je maximálna hodnota života vtedy sa skryjú všetky farby a spustí sa GameOver, pauzne sa hra, spustí sa funkcia Score2Hra()
		if (Moveing.health <= 0) {
			number1.SetActive(false);
			number2.SetActive(false);
			number3.SetActive(false);
			number4.SetActive(false);
			number5.SetActive(false);
			gameOver.SetActive(true);
			Score2Hra();
			// Freezing time also stops the InvokeRepeating timers, so nothing spawns behind the
			// game-over screen.
			Time.timeScale = 0;
		}
	}
	
	void PauseMenu1(){
		// Taps are matched by collider name, so buttons and prefab clones must keep these exact
		// names, including the "(Clone)" suffix Unity adds.
		if (Input.GetMouseButtonUp(0)) {
			RaycastHit hit;
			//excute along the raycast and store in struct hit
			Ray touchFirstClick = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(touchFirstClick, out hit)) {
				
				//Všetky tlačidlá v pauznom menu
				switch (hit.collider.gameObject.name) {
				case "Pause":
					Time.timeScale = 0;
					PauseMenu.isPause = true;
					pauseMenu.SetActive(true);
					pauseButton.SetActive(false);
					if (!AudioControler.isMute) {
						srdceAudio.GetComponent<AudioSource>().Play();
					}
					
					break;
				case "Menu":
					// Lives are set back as in Replay, or HealthCounter would stop time again
					// before the menu loads.
					Moveing.health = 5;
					Time.timeScale = 1;
					PauseMenu.isPause = false;
					pauseMenu.SetActive(false);
					pauseButton.SetActive(true);
					if (!AudioControler.isMute) {
						srdceAudio.GetComponent<AudioSource>().Play();
					}
					// timeScale is reset before loading because a time scale of 0 would carry over
					// into the next scene.
					Application.LoadLevel("MenuScene");
					break;
				case "Play":
					Time.timeScale = 1;
					PauseMenu.isPause = false;
					pauseMenu.SetActive(false);
					pauseButton.SetActive(true);
					if (!AudioControler.isMute) {
						srdceAudio.GetComponent<AudioSource>().Play();
					}
					break;
				case "Replay":
					// Health is static and survives the reload, so it must be set back to 5 before
					// the scene restarts.
					Moveing.health = 5;
					Time.timeScale = 1;
					PauseMenu.isPause = false;
					pauseMenu.SetActive(false);
					pauseButton.SetActive(true);
					if (!AudioControler.isMute) {
						srdceAudio.GetComponent<AudioSource>().Play();
					}
					gameOver.SetActive(false);
					Application.LoadLevel("Hra2");
					break;
				// The object named "unmute" turns sound off and "mute" turns it on; the names
				// describe the icon, not the action.
				case "unmute":
					srdceAudio.GetComponent<AudioSource>().Play();
					AudioControler.isMute = true;
					mute.SetActive(true);
					unMute.SetActive(false);
					GetComponent<AudioSource>().Stop();
					break;
				case "mute":
					AudioControler.isMute = false;
					mute.SetActive(false);
					unMute.SetActive(true);
					srdceAudio.GetComponent<AudioSource>().Play();
					GetComponent<AudioSource>().Play();
					break;
				case "Moob(Clone)":
					//ak je iná premenna aká sa požaduje v if - else, score pripočíta o 10 bodov a inkrementuje sa mob kill
					GameManagerWinScene.totalKills++;
					score2Hra = score2Hra + 10;
					killsMobs++;
					break;
				case "Healer(Clone)":
					score2Hra = score2Hra - 20;//ak je stlačený healer from 2hry - odpočíta sa - 20 score
					// One healer tap takes 2 lives and 20 points, so the score can go negative.
					Moveing.health = Moveing.health - 2;//a k premennej health sa pripočíta dvakrát -2 
					break;
					
				case "Bublina"://ak bubina je odkliknutá nastaví sa highscore podľa score 2hra
					Score2Hra();
					// The high score is saved before leaving, because the summary screen reads it
					// from PlayerPrefs.
					Application.LoadLevel("WinScene");
					break;
					
				}

			}

		}
	}
	
	void Score2Hra(){
		scoreText.text = "Score: " + score2Hra.ToString();//score2Hra
		// The high score is only ever raised, never lowered. Default 0 means a first round with a
		// negative score saves nothing.
		int highscore2hra = PlayerPrefs.GetInt("highscore2hra", 0);
		
		//ak je jego vysoká hodnota pripočíta sa k nej score2Hra
		if (score2Hra > highscore2hra) {
			PlayerPrefs.SetInt("highscore2hra", score2Hra);
			Debug.Log("Test - ok");
			Debug.Log("highscore2hra" + PlayerPrefs.GetInt("highscore2hra", 0));
		}
		highScoreText.text = "Highscore: " + PlayerPrefs.GetInt("highscore2hra", 0).ToString();
	}
}
