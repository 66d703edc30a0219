/*
 * Quits the application as soon as Escape is pressed.
 */
using UnityEngine;

public class SceneScript : MonoBehaviour {

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
	}
}
