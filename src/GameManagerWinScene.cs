using UnityEngine;

/// <summary>
/// Summary screen: compares this round's totals with the stored records, which are updated here.
/// The statics hold values passed in from the game scenes.
/// </summary>
public class GameManagerWinScene : MonoBehaviour {
	public static int totalScore;//premenne typu int-statické
	public static int totalKills;
	public static int health;
	public static int lasersUsed;
	public static int scoreFirstGame;
	public static int scoreSecondGame;
	
	//premenne typu GUIText
	public GUIText totalScoreNowText;
	public GUIText totalKillsNowText;
	public GUIText healthNowText;
	public GUIText lasersUsedNowText;
	public GUIText scoreFirstGameNowText;
	public GUIText scoreSecondGameNowText;
	
	public GUIText totalScoreBestText;
	public GUIText totalKillsBestText;
	public GUIText healthBestText;
	public GUIText lasersUsedBestText;
	public GUIText scoreFirstGameBestText;
	public GUIText scoreSecondGameBestText;
	
	void Start () {
		//laserusedBest sme uložili do premennej now, pomocou PlayerPrefs a prenesméme to nášmu pokročilému kódu
		int laserusedBesta = PlayerPrefs.GetInt("laserusedBest", 0);
		//ak premeenna lasersUsed je menšia ako premenna laserusedBesta, vtedy sa premenna set int laserusedBest nastaví na hodnotu lasersUsed
		if (lasersUsed < laserusedBesta) {
			PlayerPrefs.SetInt("laserusedBest", lasersUsed);
		}
		//odstránenie ak je 0, ak je prvý raz v hre, podmienka do IF eliminuje nulu
		if (laserusedBesta == 0) {
			PlayerPrefs.SetInt("laserusedBest", lasersUsed);
		}
		//premenne typu GUIText laserusedNow a laserusedBest uložime do stringu
		lasersUsedNowText.text = lasersUsed.ToString();
		lasersUsedBestText.text = PlayerPrefs.GetInt("laserusedBest", 0).ToString();
		
		scoreFirstGameNowText.text = NarazLaser.score.ToString();
		scoreFirstGameBestText.text = PlayerPrefs.GetInt("highscore", 0).ToString();
		
		scoreSecondGameNowText.text = GameManager2hra.score2Hra.ToString();
		scoreSecondGameBestText.text = PlayerPrefs.GetInt("highscore2hra", 0).ToString();

		// Combined lives from both games; with 5 left in each the total is 10.
		health = Naraz.health + Moveing.health;
		int healthBesta = PlayerPrefs.GetInt("healthBest", 0);
		//BLOK THE SAME 
		if (health > healthBesta) {
			PlayerPrefs.SetInt("healthBest", health);
		}
		healthNowText.text = health.ToString();
		healthBestText.text = PlayerPrefs.GetInt("healthBest", 0).ToString();
		
		int totalKillsBesta = PlayerPrefs.GetInt("totalKillsBest", 0);
		//BLOK THE SAME 
		if (totalKills > totalKillsBesta) {
			PlayerPrefs.SetInt("totalKillsBest", totalKills);
		}
		totalKillsNowText.text = totalKills.ToString();
		totalKillsBestText.text = PlayerPrefs.GetInt("totalKillsBest", 0).ToString();
		
		// Example: 150 from the first game plus 80 from the second gives a total of 230.
		totalScore = NarazLaser.score + GameManager2hra.score2Hra;	
		
		int totalScoreBesta = PlayerPrefs.GetInt("totalScoreBest", 0);
		//BLOK THE SAME 
		if (totalScore > totalScoreBesta) {
			PlayerPrefs.SetInt("totalScoreBest", totalScore);
		}
		totalScoreNowText.text = totalScore.ToString();
		totalScoreBestText.text = PlayerPrefs.GetInt("totalScoreBest", 0).ToString();	
	}
	
	// Update is called once per frame
	void Update () {
		//if bloro skoro funkcie na windowscene, ak je odkliknté tlačítko Menu, informácia sa presunie na hlávnú scenu Menu
		if (Input.GetMouseButtonUp(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) {
				switch(hit.collider.gameObject.name){
				case "Menu":
					// The statics are cleared after LoadLevel is requested; that works because the
					// scene only changes at the end of the frame.
					Application.LoadLevel("MenuScene");
					totalKills = 0;
					lasersUsed = 0;
					scoreFirstGame = 0;
					scoreSecondGame = 0;
					break;
				}   
			} 
		}
	}
}
