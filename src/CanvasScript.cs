/*
 * Loads scene 1 when asked and keeps the music object alive across that load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CanvasScript : MonoBehaviour {

	public void LoadLevel(int level){
		if (level == 0) {
		} else if (level == 1) {
			SceneManager.LoadScene (1);
			DontDestroyOnLoad (GameObject.Find ("happyMusic(Clone)"));
		}
	}
}
