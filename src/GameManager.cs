using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public GameObject prefab;
	
	private Vector3 pozicia;
	
	private float xSuradnica;

	public static int bombDrop;

	public GameObject bublina;
	// Use this for initialization

	void Start () 
	{
	
	// First bomb after 0.7 seconds, then one per second.
	InvokeRepeating ("CreateBombs", 0.7f, 1f);
		bombDrop = 0;

	}


	// Update is called once per frame

	void Update () {
		// 51 bombs spawned ends spawning; overlapping schedules can push the count past 51
		// before this frame sees it, so any count from 51 up stops them.
		if(bombDrop >= 51){
			CancelInvoke("CreateBombs");
			if (this.bublina.transform.position.y >1.5f)
			{
				// Moves the bubble down 1.5 units per second until its y reaches 1.5.
				bublina.transform.Translate(0, Time.deltaTime*-1.5f, 0);
			}
		}

	}
	
	void CreateBombs()
	{
		xSuradnica = Random.Range(-5f, 5f);
		pozicia = new Vector3(xSuradnica, 6f, -3f);
		
		Instantiate(prefab, pozicia, transform.rotation);
		bombDrop++;
		// Each case adds another overlapping schedule rather than replacing one, so after bombs
		// 10, 20 and 30 several spawners run at once and the rate rises.
		switch (bombDrop) {
				case 10:
		             {
						InvokeRepeating("CreateBombs", 1.4f, 1f);
					}
					break;
				case 20:
					{
						InvokeRepeating("CreateBombs", 2.1f, 1f);
					}
					break;
		         case 30:
			    {
					InvokeRepeating("CreateBombs", 1.4f, 2f);
				}
				break;
		}
	}
}
