using UnityEngine;


/// <summary>
/// Intro sequence: the ufo flies to x = 0, extends its ray, rises, lifts the school, then lowers
/// the bubble, which leads to the next scene.
/// </summary>
public class UfoFly : MonoBehaviour {
	public GameObject bublinaText1;
	public GameObject bublinaText2;
	public GameObject bublina;
	private bool isRay = false;
	public GameObject ufoRay;
	private bool lucScale = false;
	public GameObject school;
	private bool stopUfo;
	
	void Start () {
	}
	void Update () {
		BublinaClick ();
		//ak je velkost (pozícia) ufota na x nizšie ako 0, ufo sa premiestí 
		if (transform.position.x < 0) {
			transform.Translate (Time.deltaTime * 3, 0, 0);
		} else if (!isRay) {//inak sa zmení isRay na aktívny a SET ACTIVE ufoRay na TRUE a lucScale na true
			isRay = true;
			ufoRay.SetActive (true);
			lucScale = true;
		}
		//ak lukScale je pravdivé
		if (lucScale) {
			//ak sa ufoScale.y je menšia ako 1.9 sa k ufo scale pripočítava scale na vyšku
			if (ufoRay.transform.localScale.y < 1.9) {
				// The ray grows 0.6 units per second until it reaches 1.9.
				ufoRay.transform.localScale += new Vector3 (0, Time.deltaTime * 0.6f, 0);
			}
			//ak nieje stopUfo iba pravda
			if (!stopUfo) {
				//a ufoScale ufo scale.y je väčšia ako 1.53, keď je ufo väčšia ako 1.53 na osi Y tak sa zmení ufo a premiestí na obraze, na skole školu dole
				// The ufo starts rising once the ray passes 1.53 and stops when the school clears
				// -3.25.
				if (ufoRay.transform.localScale.y > 1.53) {
					transform.Translate (0, Time.deltaTime * 1.2f, 0);
				}
			}
			
		}
		//ak je škola nižšie ako -3.25 a lúč je väčší ako 1.9, škola stúpa
		if (school.transform.position.y < -3.25) {
			if (ufoRay.transform.localScale.y > 1.9) {
				school.transform.Translate (0, Time.deltaTime * 1.2f, 0);
			}
		}
		//schoolScale je velkosť na y, stopUfo je pravda ak je pravda premiestňuje sa
		if (school.transform.position.y > -3.25) {
			if (bublina.transform.position.y > 1.5) {
				// The bubble comes down 1.8 units per second until it reaches 1.5.
				bublina.transform.Translate (0, Time.deltaTime * -1.8f, 0);
			}
			stopUfo = true;
		}
		
		
	}
	
	//klikatie na bublinu pokiaľ je odkliknutá LoadLevel sa prenesie na dalšiu scénu
	void BublinaClick () {
		if (Input.GetMouseButtonUp (0)) {
			RaycastHit hit;
			//excute along the raycast and store in struct hit
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				switch (hit.collider.gameObject.name) {
				//ak je odkliknuté, nieee bublina nastavý sa LoadLevel na scénu Sene1
				case "Bublina":
					Application.LoadLevel ("Scene1");
					break;
				}
			}
		}
	}
	
	
}
