/*
 * Places the object once, at start, near the top-right screen corner.
 */
using UnityEngine;


public class SetPositionMenu : MonoBehaviour {
	
	private float pos_x;
	private float pos_y;
	
	
	
	void Start () {
		// The top-right corner, moved 1.2 units left and 1 down.
		Ray topRightCorner = Camera.main.ScreenPointToRay(new Vector3(Screen.width, Screen.height,0));
		// The ray starts on the near plane, so its origin gives world x and y.
		pos_x = topRightCorner.origin.x - 1.2f;
		pos_y = topRightCorner.origin.y - 1;
		transform.position = new Vector3(pos_x, pos_y ,transform.position.z);
		
	}

	void Update () {
		
		
		
	}
}
