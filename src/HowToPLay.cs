using UnityEngine;


/// <summary>
/// Help screen with background music and a Back button. The layout is drawn only when useLayout is
/// set in the Inspector.
/// </summary>
public class HowToPLay : MonoBehaviour{   
    public bool useLayout = false;
	public GUISkin menuskin;
	public AudioClip tap;
	public AudioClip pozadie;
	public GameObject aCamera;
	
	void Start () {
		if (AudioControler.isMute) {
			//ak je nastavenie globálěne vypnútý zvuk, tak action toto aCamera zvuk sa bude chovať inak, vypne sa
			aCamera.GetComponent<AudioSource>().Stop();
		} else {
			aCamera.GetComponent<AudioSource>().clip = pozadie;
			aCamera.GetComponent<AudioSource>().Play();
		}
	}
    void OnGUI()
    {
        GUI.skin = menuskin;
		if (useLayout)
        {

            GUIUseLayout();
        }

    }

    void GUIUseLayout()
    {
        GUILayout.BeginArea(new Rect(0,0, Screen.width, Screen.height));
        GUILayout.FlexibleSpace();
        //funkcia LoadLevel premiestňuje z jednej scény do druhej scény, v prvtom tlačítku Back sa vrátime do scény Menu
        if (GUILayout.Button("Back", GUILayout.Width(Screen.width / 4), GUILayout.Height(Screen.height / 10))) {
			// The tap sound plays on the outgoing scene and may be cut short by the load.
			Application.LoadLevel("MenuScene");
			if (!AudioControler.isMute) {//action nastavenie zvuku kliktácia tlačítiek zvukom
				GetComponent<AudioSource>().clip = tap;
				GetComponent<AudioSource>().Play();
			}
		}
        // Every BeginArea needs a matching EndArea in the same OnGUI pass, or the layout stack
        // errors.
        GUILayout.EndArea();//end Area je funkcia ktorá vráti späť GUILayout, pokiaľ toto nebude funkcia aplikácii presype stabilitu 
		//a zaseknut to celé, netreba robiť chyby s funkciami, meháčik ktorý sa odkazuje v funkcii treba v nej aj ukončiť


    }

}
