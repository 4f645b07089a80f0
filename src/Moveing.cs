using UnityEngine;


/// <summary>
/// Moves a creature to the right. A creature that gets through costs a life.
/// </summary>
public class Moveing : MonoBehaviour {
	//health je static lebo ho chceme mať na viac miestach
	public static int health = 5;
	void Update () {
		transform.Translate(Time.deltaTime * 2.5f, 0, 0);//informácia pohybu v priestore
		//ak mob dôje na danu pozicu, health sa dekrementuje, inkrementuje sa game manager prekážkou a zničí sa clon prekážky
		if (transform.position.x > 11) {
			health--;
			// A creature that escapes also counts toward killsMobs, so the bubble can appear
			// without 37 taps.
			GameManager2hra.killsMobs++;
			Destroy(gameObject);
		}
	}
}
