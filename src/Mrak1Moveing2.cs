/*
 * Drifts this object right at 0.08 units per second. Once x passes 12.6, it jumps to x -13 at a
 * random height between 2.35 and 3.79, and its last position is kept in statics for the next
 * Start.
 */
using UnityEngine;

public class Mrak1Moveing2 : MonoBehaviour {
	public GameObject mrak2Prefeb;

	public static float mrak2SpawnPoziciaX = -9.91f;
	public static float mrak2SpawnPoziciaY = 2.79f;
	private Vector3 pozicia;


	float poziciaY, poziciaYmin, poziciaYmax;
	// Use this for initialization
	void Start () {
		transform.position = new Vector3 (mrak2SpawnPoziciaX, mrak2SpawnPoziciaY, -2f);
		poziciaYmin = 2.35f;
		poziciaYmax = 3.79f;
	}
	
	// Update is called once per frame
	void Update () {
		mrak2SpawnPoziciaX = transform.position.x;
			mrak2SpawnPoziciaY = transform.position.y;
		poziciaY = Random.Range (poziciaYmin, poziciaYmax);
		// Spawn point for CreateMrakVelky, worked out again each frame with a new random height.
		pozicia = new Vector3 (-12.5f, poziciaY, -2f);

			transform.Translate(Time.deltaTime*0.08f, 0, 0);
		
			if (transform.position.x > 12.6) {
				transform.position = new Vector3 (-13f, poziciaY, -2f);
			}
	}

	void CreateMrakVelky(){
		Instantiate (mrak2Prefeb, pozicia, mrak2Prefeb.transform.rotation);
	}
}
