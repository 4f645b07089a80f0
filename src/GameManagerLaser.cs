/*
 * Fires a laser when the player taps the object named Background. Firing needs laserOnPause true,
 * no active pause and Audio.laserOn below 51. Each shot spawns prefeb at the tap's x, plays the
 * laser clip unless muted, costs 2 points and adds one to GameManagerWinScene.lasersUsed.
 */
using UnityEngine;

public class GameManagerLaser : MonoBehaviour {

	public GameObject prefeb;

	private Vector3 fingerPos;
	/// <summary>
	/// Naraz sets this false at game over and PauseMenu sets it false on pause; Start sets it back
	/// to true.
	/// </summary>
	public static  bool laserOnPause = true;

	public GameObject backGround;

	public GUIText scoreText;
	public GUIText highScoreText;


	public AudioClip laser;


	// Use this for initialization
	void Start () {
		laserOnPause = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (laserOnPause == true && Audio.laserOn < 51) //iteracie na ukoncenie bomb padu
		{
						if (PauseMenu.isPause == false)
						{
								if (Input.GetMouseButtonDown (0)) {
										RaycastHit hit;
										Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
										if (Physics.Raycast (ray, out hit)) {
												string s = hit.collider.gameObject.name;
												switch (s) {
												case "Background":
														{
																fingerPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
																// Only the tap's x is kept, so every laser starts on
																// the line y -5, z -3.
																fingerPos = new	Vector3 (fingerPos.x, -5f, -3f);
																Instantiate (prefeb, fingerPos, transform.rotation);
																if (AudioControler.isMute == false) {
																		GetComponent<AudioSource>().clip = laser;
																		GetComponent<AudioSource>().Play ();
																} 
																NarazLaser.score = NarazLaser.score - 2;
																GameManagerWinScene.lasersUsed ++;
														}
														break;
												}
										}
								}
						}
				}
		// This runs every frame outside the firing checks, so score changes from hits and shots
		// show even while firing is blocked.
		scoreText.text = "Score: " + NarazLaser.score.ToString();

	}
}
