/*
 * Handles a laser's trigger contacts. A Bomb-tagged object is frozen as kinematic, set exploding
 * and counted as 10 points and one kill, and the laser then removes itself. A Bariera-tagged
 * object removes the laser at once.
 */
using UnityEngine;

public class NarazLaser : MonoBehaviour {

	public static int score;
	public AudioClip kill1;

	private GameObject hornaLista;

	// Use this for initialization
	void Start () {
		hornaLista = GameObject.Find("HornaBariera");
	
	}


	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Bomb") {
			Invoke("LaserDestroy", 0.000001f);
		other.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
		other.gameObject.GetComponent<Animator>().SetBool("isExplosion", true);
						score += 10;
						GameManagerWinScene.totalKills ++;

			// AudioBirdKiller also adds one to Audio.laserOn, so each kill counts toward
			// GameManagerLaser's limit of 51.
			hornaLista.GetComponent<Audio>().AudioBirdKiller();
			if (AudioControler.isMute == false) {
				hornaLista.GetComponent<AudioSource> ().Play();
			}
		}
		if (other.tag == "Bariera") {
			Destroy(this.gameObject);
		}
	}
	void LaserDestroy(){
		Destroy (this.gameObject);
	}
}
