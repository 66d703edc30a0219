/*
 * Reacts to a pointer entering or a touch by scaling up, playing its sound and spawning a random
 * firework just above itself, then eases back; clickKey stays set until the pointer leaves or
 * lifts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Click : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler {

	private GameObject[] fireworks;

	public bool clickKey = false;

	void Start(){
		fireworks = GameObject.Find ("Background").GetComponent<Fireworks> ().fireworksObject;
	}

	public void Play(){
		clickKey = true;
		iTween.ScaleTo (this.gameObject, new Vector3(1.2f, 1.1f, 1), 0.2f);
		this.gameObject.GetComponent<AudioSource> ().Play ();
		// Integer Random.Range excludes the top, giving 0 to 9, so the array needs at least ten
		// prefabs.
		int rand = Random.Range (0, 10);
		Instantiate (fireworks [rand],
			new Vector3 (this.gameObject.transform.position.x,
				this.gameObject.transform.position.y + 0.5f,
				0), fireworks [rand].transform.rotation);
		StartCoroutine (Up());
	}

	/// <summary>
	/// Starts shrinking 0.1 s after the grow tween begins.
	/// </summary>
	IEnumerator Up(){
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo (this.gameObject, new Vector3(1.1f, 1, 1), 0.2f);
	}

	public void OnPointerExit(PointerEventData eventData){
		clickKey = false;
	}

	public void OnPointerEnter(PointerEventData eventData){
		Play ();
	}

	public void OnPointerUp(PointerEventData eventData){
		clickKey = false;
	}

}
