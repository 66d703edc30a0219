/*
 * Counts timer down each frame and destroys its GameObject once it reaches zero.
 */
using UnityEngine;

public class DestroyObj : MonoBehaviour {

	public float timer = 0.5f;

	void Start () {
		
	}
	
	void Update () {
		timer -= Time.deltaTime;

		if (timer <= 0) {
			Destroy (this.gameObject);
		}
	}
}
