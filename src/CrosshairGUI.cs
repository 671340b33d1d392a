/*
 * While the left button is held, casts a camera ray through the cursor up to 2 units and checks
 * the hit object's tag.
 */
using UnityEngine;

public class CrosshairGUI : MonoBehaviour {

	void Update ()
	{
		if (Input.GetMouseButton (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// 레이가 충돌한곳을 체크
			if (Physics.Raycast (ray, out hit, 2)) {
				if (hit.collider.gameObject.tag == "InteractItem" ) {

				}
				
				if (hit.collider.gameObject.tag == "Door") {


				}

			} 
		}
		}

}
