using UnityEngine;


/// <summary>
/// Moves a healer to the right and removes it on a tap or once it passes x = 11. The score penalty
/// is applied in GameManager2hra.
/// </summary>
public class HealerMoving : MonoBehaviour {

	void Update () {
		MobKill();//funkcia na zabijanie moobs
		transform.Translate(Time.deltaTime * 4f, 0, 0);
		//ak healer prejde za okraj obrazovky, znici sa
		if (transform.position.x > 11) {
			Destroy(gameObject);
		}
		

	}
	//funckia, kliknutím na healera dôjde k jeho zničeniu
	void MobKill () {
		if (Input.GetMouseButtonUp(0)) {
			//excute along the raycast and store in struct hit
			RaycastHit hit;
			//execute along the raycast and store in struct hit
			Ray touchFirstClick = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(touchFirstClick, out hit)) {
				// Names are compared, not instances, so one tap destroys the hit clone once,
				// whichever healer's script ran the check.
				if (hit.collider.gameObject.name == gameObject.name) {
					Destroy(hit.collider.gameObject);
				}
			}
		}
	}
	
	
}
