/*
 * Places the object once, at start, near the bottom-right screen corner.
 */
using UnityEngine;


public class SetPositionMenuWinScene : MonoBehaviour {

	private float pos_x;
	private float pos_y;

	void Start () {

		Ray bottomRightCorner = Camera.main.ScreenPointToRay(new Vector3(Screen.width, 0,0));
		// The corner is moved 1.2 units left and 1 up, keeping the object's z.
		pos_x = bottomRightCorner.origin.x - 1.2f;
		pos_y = bottomRightCorner.origin.y + 1f;
		transform.position = new Vector3(pos_x, pos_y ,transform.position.z);
	}

	void Update () {
		
	}
}
