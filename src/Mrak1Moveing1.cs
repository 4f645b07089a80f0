/*
 * Drifts this object right at 0.03 units per second. Once x passes 11, it jumps back to x -11.68
 * at a random height between 2.35 and 3.79.
 */
using UnityEngine;

public class Mrak1Moveing1 : MonoBehaviour {
public GameObject mrak1Prefeb;
	public static float mrak1SpawnPoziciaX = 2.87f;
	public static float mrak1SpawnPoziciaY = 2.83f;
	private Vector3 pozicia;
	float poziciaY, poziciaYmin, poziciaYmax;
	// Use this for initialization
	void Start () {
		transform.position = new Vector3 (mrak1SpawnPoziciaX, mrak1SpawnPoziciaY, -1.99f);
	poziciaYmin = 2.35f;
	poziciaYmax = 3.79f;
	}
	
	// Update is called once per frame
	void Update () {
		// Copying the position into statics each frame lets Start, on a later scene load, resume
		// where the object was.
		mrak1SpawnPoziciaX = transform.position.x;
		mrak1SpawnPoziciaY = transform.position.y;
		poziciaY = Random.Range (poziciaYmin, poziciaYmax);
		pozicia= new Vector3 (-14.3f, poziciaY, -1.99f);
		
		transform.Translate(Time.deltaTime*0.03f, 0, 0);

		if (transform.position.x>11) {
				transform.position = new Vector3 (-11.68f, poziciaY, -1.99f);
			}

	
	}

	void CreateMrakMaly()
	{
		Instantiate (mrak1Prefeb, pozicia, mrak1Prefeb.transform.rotation);
	}
}
