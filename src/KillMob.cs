using UnityEngine;

public class KillMob : MonoBehaviour {
	
	
	
	void Update () {
		MobKill();//zabijanie mobsov
	}
	//funkcia zabíjania kliknutím, pokiaľ bola zavolaná skrz kliknatie, select objekt sa diagnostikuje sa a destroyne sa
	void MobKill () {
		if (Input.GetMouseButtonUp(0)) {
			//excute along the raycast and store in struct hit
			RaycastHit hit;
			//execute along the raycast and store in struct hit
			Ray touchFirstClick = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(touchFirstClick, out hit)) {//execude
				//podía explicitného mienovania hit.collider.gameObject.name), ak existuje tak sa spustí logika :-)
				if (hit.collider.gameObject.name == gameObject.name) {
					Destroy(hit.collider.gameObject);
				}
			}
		}
	}
}
