using UnityEngine;


public class SetPositionMenu : MonoBehaviour {
	
	private float pos_x;
	private float pos_y;
	
	
	
	void Start () {
		// The top-right corner despite the variable name, moved 1.2 units left and 1 down.
		Ray topLeftCorner = Camera.main.ScreenPointToRay(new Vector3(Screen.width, Screen.height,0));
		pos_x = topLeftCorner.origin.x - 1.2f;
		pos_y = topLeftCorner.origin.y - 1;
		transform.position = new Vector3(pos_x, pos_y ,transform.position.z);
		
	}

	void Update () {
		
		
		
	}
}
