using UnityEngine;


/// <summary>
/// Main menu with play, help, quit and record reset; buttons are a quarter of the screen wide and a
/// tenth high.
/// </summary>
public class Menu : MonoBehaviour{
   
    public bool useLayout = false;//public bool
	public GUISkin menuskin;
	public AudioClip pozadie;
	public AudioClip tap;
	public GameObject backGround;
	//mraky sú, statické to je dôležité ak sa povymenia z prednej strany na zadnú
	private static float mrak2positionX;
	private static float mrak2positionY;
	private static float mrak1positionX;
	private static float mrak1positionY;
	public GameObject mrak1;
	public GameObject mrak2;


    void OnGUI()
    {
        GUI.skin = menuskin;
		if (useLayout)
        {

            GUIUseLayout();
        }

    }
	
	void Start () {
		if (AudioControler.isMute) {
			//funkcia kde máme pozadie, ak hudba vypnutá, jednotlivé zvuky zmľknú
			GetComponent<AudioSource>().Stop();
			backGround.GetComponent<AudioSource>().Stop();
		} else {//inak sa sprístupní zvuk podobne ako v IsMute vypnutí, hudbe sa priradí zvuk
			backGround.GetComponent<AudioSource>().clip = pozadie;
			backGround.GetComponent<AudioSource>().Play();
		}
	}

	//rozloženie tlačidiel menu, šírka je štvrtina a výška desatina obrazovky
	void GUIUseLayout()
    {
        GUILayout.BeginArea(new Rect(0,0, Screen.width, Screen.height));
        GUILayout.FlexibleSpace();
        GUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
        GUILayout.BeginVertical();
		//ked sa klikne na hra - action... po kliknutí na hra, action dáva povel do klasu NarazLaser.cs (public static int score nastav na 0)
		if (GUILayout.Button("Hra", GUILayout.Width(Screen.width / 4), GUILayout.Height(Screen.height / 10))) {
			// Only the first game's score is cleared here; the second game clears its own in
			// Start.
			NarazLaser.score = 0;
			if (!AudioControler.isMute) {//prepojenie priveduciace hudbu ak je...
				GetComponent<AudioSource>().clip = tap;//zvuk
				GetComponent<AudioSource>().Play();//spusti zvuk
			}
			Application.LoadLevel("Film");//Video začiatok
			// Restores normal time in case the player came from a paused or game-over scene, where
			// timeScale was 0.
			Time.timeScale = 1;//rýchlosť
        }
		//ak sa klikne na pomoc, pustí sa zvuk a načíta sa scéna s návodom
		if (GUILayout.Button("Pomoc", GUILayout.Width(Screen.width / 4), GUILayout.Height(Screen.height / 10))) {
			if (!AudioControler.isMute) {//prepojenie priveduciace hudbu ak je...
				GetComponent<AudioSource>().clip = tap;//zvuk
				GetComponent<AudioSource>().Play();//spusti zvuk
			}
            Application.LoadLevel("HowToPlayScene");
        }
		//ak sa klikne na Exit, action dáva dopyt k Application ktorý ukončí hru, aplikáciu...
        if (GUILayout.Button("Koniec", GUILayout.Width(Screen.width / 4), GUILayout.Height(Screen.height / 10))) {
			if (!AudioControler.isMute) {//prepojenie priveduciace hudbu ak je...
				GetComponent<AudioSource>().clip = tap;//zvuk
				GetComponent<AudioSource>().Play();//spusti zvuk
			}
			// Application.Quit does nothing in the editor or in web builds.
			Application.Quit();
        }
		//ak sa klikne na tlačidlo vyresetuje sa skore a jednotlivé body
		if (GUILayout.Button("Reset skore", GUILayout.Width(Screen.width / 4), GUILayout.Height(Screen.height / 10))) {
			if (!AudioControler.isMute) {//prepojenie priveduciace hudbu ak je...
				GetComponent<AudioSource>().clip = tap;//zvuk
				GetComponent<AudioSource>().Play();//spusti zvuk
			}
			//do PlayerPrefs sa nastavilo 0, naštavilo sa na nulu a nastavilo sa aby sa nulovali
			PlayerPrefs.SetInt("totalScoreBest", 0);
			PlayerPrefs.SetInt("totalKillsBest", 0);
			PlayerPrefs.SetInt("healthBest", 0);
			PlayerPrefs.SetInt("laserusedBest", 0);
			PlayerPrefs.SetInt("highscore", 0);
			PlayerPrefs.SetInt("highscore2hra", 0);
		}
        GUILayout.EndVertical();
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
            GUILayout.FlexibleSpace();
        GUILayout.EndArea(); 
    }
		
	
}
