/*
 * Handles taps on the menu objects: on each mouse release it raycasts and switches on the hit
 * object's name. Pause freezes time, shows menuPozadie and moves the heart and digits, and Play
 * reverses all of that. Menu and Replay restore time and load a scene. Bublina saves a beaten high
 * score, then loads Hra2. Each case also sets the shared flags that GameManagerLaser reads.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public bool useLayout;
	public GUISkin menuskin;
	public GameObject menuPozadie;
	public GameObject menuPause;
	public GameObject Number1;
	public GameObject Number2;
	public GameObject Number3;
	public GameObject Number4;
	public GameObject Number5;
	public GameObject bomb1;
	public AudioClip tap;
	/// <summary>
	/// Static so GameManagerLaser can skip firing while the pause menu is open.
	/// </summary>
	public static bool isPause;
	public GameObject Srdce;

	public GameObject bublinaText1;
	public GameObject bublinaText2;


	// Use this for initialization
	void Start () {
		isPause = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				
				string s = hit.collider.gameObject.name;
				switch (s) {
				case "Pause":
					{
						Time.timeScale = 0f;
						menuPozadie.SetActive(true);
						menuPause.SetActive(false);
					Srdce.transform.position	= new Vector3 (-1f, 2.35f, -8f);
						Number1.transform.position = new Vector3(-0.3f, 2.35f, -8f);
						Number2.transform.position = new Vector3(-0.3f, 2.35f, -8f);
						Number3.transform.position = new Vector3(-0.3f, 2.35f, -8f);
						Number4.transform.position = new Vector3(-0.3f, 2.35f, -8f);
						Number5.transform.position = new Vector3(-0.3f, 2.35f, -8f);
					// Firing is now blocked twice over, by this flag and by isPause.
					GameManagerLaser.laserOnPause = false;
					if(AudioControler.isMute == false) {
						GetComponent<AudioSource>().clip = tap;
						GetComponent<AudioSource>().Play();
						}
					isPause = true;
					}
					break;
				case "Menu":
				{
					GameManagerLaser.laserOnPause = true;
					if(AudioControler.isMute == false) {
						GetComponent<AudioSource>().clip = tap;
						GetComponent<AudioSource>().Play();
					}
					// timeScale is reset before loading, or the menu would stand frozen.
					Time.timeScale = 1f;
					Application.LoadLevel("MenuScene");
				}
				break;
				case "Play":
					{
						menuPozadie.SetActive(false);
						menuPause.SetActive(true);
						Time.timeScale = 1f;
					// These are the in-game positions that the Pause case moved the heart and
					// digits away from.
					Srdce.transform.position	= new Vector3 (-8f, 4.2f, -3.3f);
						Number1.transform.position = new Vector3(-7f, 4.2f, -3.3f);
						Number2.transform.position = new Vector3(-7f, 4.2f, -3.3f);
						Number3.transform.position = new Vector3(-7f, 4.2f, -3.3f);
						Number4.transform.position = new Vector3(-7f, 4.2f, -3.3f);
						Number5.transform.position = new Vector3(-7f, 4.2f, -3.3f);
					if(AudioControler.isMute == false) {
						GetComponent<AudioSource>().clip = tap;
						GetComponent<AudioSource>().Play();
						}
					isPause = false;
					GameManagerLaser.laserOnPause = true;
					}
					break;
				case "Replay":
					{
					// Statics keep their values across LoadLevel, so score, laserOn and bombDrop
					// are set to zero here before Scene1 loads again.
					NarazLaser.score = 0;
						Audio.laserOn = 0;
						GameManager.bombDrop = 0;
					GameManagerLaser.laserOnPause = true;
						Time.timeScale = 1f;
					if(AudioControler.isMute == false) {
						GetComponent<AudioSource>().clip = tap;
						GetComponent<AudioSource>().Play();
						}


							Application.LoadLevel("Scene1");

					}
					break;
				case "Bublina":
				{
					// Same rule as at game over in Naraz: only a higher score replaces the stored
					// one.
					int highscore =PlayerPrefs.GetInt("highscore", 0) ;
					if(NarazLaser.score >highscore) {
						PlayerPrefs.SetInt("highscore", NarazLaser.score);
						Debug.Log ("mrak1positionX");
						Debug.Log("highscore" + PlayerPrefs.GetInt("highscore", 0));
					}
					Debug.Log ("mrak1positionX");
					Application.LoadLevel("Hra2");
				}
					break;
				}
			}
		}


	}
}
