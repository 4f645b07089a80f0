/*
 * Schedules copies of mrak1Prefeb at fixed points at x -14.3, z -5. CreateMrakMaly runs every 420
 * seconds at height 3.79, and CreateMrakMaly1 runs every 840 seconds at height 2.35.
 */
using UnityEngine;

public class MrakMoveing : MonoBehaviour {

public GameObject mrak1;
public GameObject mrak2;
public GameObject mrak1Prefeb;
public GameObject mrak2Prefeb;
	public GameObject backGround;

private Vector3 pozicia;
private Vector3 pozicia1;
private Vector3 pozicia2;
private Vector3 pozicia3;


	// Use this for initialization
	void Start () {



		InvokeRepeating ("CreateMrakMaly", 420f, 420f);
		InvokeRepeating ("CreateMrakMaly1", 840f, 840f);
		// The positions can be set after scheduling because the first scheduled call comes 420
		// seconds later.
		pozicia = new Vector3 (-14.3f, 3.79f, -7f);
		pozicia1 = new Vector3 (-14.3f, 2.35f, -7f);
		pozicia2 = new Vector3 (-14.3f, 3.79f, -5f);
		pozicia3 = new Vector3 (-14.3f, 2.35f, -5f);

	}

	void CreateMrakVelky(){
		Instantiate (mrak2Prefeb, pozicia, mrak2Prefeb.transform.rotation);
	}
	void CreateMrakVelky1(){
		Instantiate (mrak2Prefeb, pozicia1, mrak2Prefeb.transform.rotation);
	}
	void CreateMrakMaly(){
		Instantiate (mrak1Prefeb, pozicia2, mrak1Prefeb.transform.rotation);
	}
	void CreateMrakMaly1(){
		Instantiate (mrak1Prefeb, pozicia3, mrak1Prefeb.transform.rotation);
	}
}
