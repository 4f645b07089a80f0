using UnityEngine;


/// <summary>
/// Removes a bomb half a second after a "Laser" collider touches it.
/// </summary>
public class BombDestroy : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other) {//detekuje kolíziu, dotyk objektu
		if (other.gameObject.tag == "Laser") {//ak sa luc z rakiet dotkne bomby, bomba zmeni tag a hodi sa do Invoke a po uplinťí 0.5sec sa zničí
			
			// The changed tag marks the bomb as hit during the 0.5 s before it is removed.
			gameObject.tag = "Destroyed";
			Debug.Log(gameObject.tag);
			Invoke("BombDestroyThis", 0.5f);
		}
	}
	
	void BombDestroyThis () {
		Destroy(gameObject);
	}

}
