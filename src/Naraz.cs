/*
 * Counts a health of 5 down as objects enter this trigger and ends the round at zero. Each entry
 * takes 20 points, adds one to Audio.laserOn, destroys the intruder and swaps the visible digit.
 * At zero it stores a beaten high score, blocks firing and freezes time. Start and Update also run
 * a mute toggle like AudioControler's, using the lower-case names unmute and mute.
 */
using UnityEngine;

public class Naraz : MonoBehaviour {
	public static int health = 5;
	public GameObject number1;
	public GameObject number2;
	public GameObject number3;
	public GameObject number4;
	public GameObject number5;
	public GameObject gameOverPozadie;



	public AudioClip pozadie;

	public GameObject unMute;
	public GameObject mute;

	public GUIText highScoreText;




	// Use this for initialization
	void Start () {
			if (AudioControler.isMute == true) {
					GetComponent<AudioSource> ().Stop ();
			} else {
					GetComponent<AudioSource> ().clip = pozadie;
					GetComponent<AudioSource> ().Play ();
			}
			if (AudioControler.isMute == true) {
					unMute.SetActive (false);
					mute.SetActive (true);
			} else {
					unMute.SetActive (true);
					mute.SetActive (false);
			}
			// Reset here because the static value survives scene loads.
			health = 5;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonUp(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				
				string s = hit.collider.gameObject.name;
				switch (s) {
				case "unmute":
					{
						AudioControler.isMute = true;
						unMute.SetActive (false);
						mute.SetActive (true);
						GetComponent<AudioSource>().Stop();
					}
					break;
				case "mute":
					{
						AudioControler.isMute = false;
						unMute.SetActive(true);
						mute.SetActive (false);
						GetComponent<AudioSource>().clip = pozadie;
						GetComponent<AudioSource>().Play();
					}
					break;
				}
			}
		}

	}




	void OnTriggerEnter2D(Collider2D other){
		NarazLaser.score = NarazLaser.score - 20;
		Debug.Log (other);

		// Bombs that get through add to Audio.laserOn just as kills do, so GameManagerLaser's
		// limit of 51 counts both.
		Audio.laserOn++; //iteracie o 1 z vylietajucich bobmb
		Destroy(other.gameObject);
		health--;
		// For example, the first hit takes health from 5 to 4, which shows number4 and hides
		// number5. Values below 0 match no case.
		switch (health) {
		case 4:
		{
			number4.SetActive(true);
			number5.SetActive(false);
		}
			break;
		case 3:
		{
			number3.SetActive(true);
			number4.SetActive(false);
		}
			break;
		case 2:
		{
			number2.SetActive(true);
			number3.SetActive(false);
		}
			break;
		case 1:
		{
			number1.SetActive(true);
			number2.SetActive(false);

		
		}
		
			break;
		case 0:
		{
				Debug.Log("highscore" + PlayerPrefs.GetInt("highscore", 0));
				Debug.Log ("score" + NarazLaser.score);
			number1.SetActive(false);
				// Only a score above the stored value is written; an equal score leaves the key
				// unchanged.
				int highscore =PlayerPrefs.GetInt("highscore", 0) ;
				if(NarazLaser.score >highscore) {
						PlayerPrefs.SetInt("highscore", NarazLaser.score);
						Debug.Log ("Test - ok");
						Debug.Log("highscore" + PlayerPrefs.GetInt("highscore", 0));
				}
				highScoreText.text = "highscore: " + PlayerPrefs.GetInt("highscore", 0).ToString();
			GameManagerLaser.laserOnPause = false;
			gameOverPozadie.SetActive(true);
			// Time-based motion stays halted until PauseMenu's Play, Menu or Replay sets timeScale
			// back to 1.
			Time.timeScale = 0;

		}
		
			break;
		}
	}
}
