/*
 * Raycasts each new or moving touch in 2D and plays the Click it hits.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckTouchScript : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
		int count = Input.touchCount;

		if(count > 0){
			for (int i = 0; i < count; i++) {
				Touch touch = Input.GetTouch (i);

				if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Began) {
					Vector2 touchPosition = Camera.main.ScreenToWorldPoint (touch.position);
					RaycastHit2D hit = Physics2D.Raycast (touchPosition, Vector2.zero);
					if (hit.collider != null) {
						// Skipping latched Clicks stops a held finger from replaying the same
						// object every frame; it assumes every hit collider carries a Click.
						if (!hit.transform.GetComponent<Click> ().clickKey) {
							hit.transform.GetComponent<Click> ().Play ();
						}
					}
				}
			}
		}
	}
}
