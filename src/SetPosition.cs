/*
 * Moves the object once, at start, near the top-left screen corner.
 */
using UnityEngine;

//jednorázová funkcia
public class SetPosition : MonoBehaviour {
	
	private float pos_x;
	private float pos_y;
	
	void Start () {
		//nastavenie pozícií v počutí obrazovky
		Ray topLeftCorner = Camera.main.ScreenPointToRay(new Vector3(0,Screen.height,0));
		// The ray starts on the camera's near plane, so its origin is that corner in world units;
		// 0.8 moves inward.
		pos_x = topLeftCorner.origin.x + 0.8f;
		pos_y = topLeftCorner.origin.y - 0.8f;
		transform.position = new Vector3(pos_x, pos_y ,transform.position.z);
	}
	

	void Update () {
		
		
		
	}
	
	
}
