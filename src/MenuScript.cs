/*
 * Spawns the music object once per run, fades its volume up, and launches a random firework from
 * below every timerLength seconds.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

	private GameObject[] fireworks;
	public float timerLength;
	private float timer;
	public GameObject musicObject;

	private AudioSource MusicSound;

	// Use this for initialization
	void Start () {
		// The static flag stops a second music copy when this scene loads again.
		if (!Fireworks.startGame) {
			Instantiate (musicObject);
			Fireworks.startGame = true;
		}
		MusicSound = GameObject.Find ("happyMusic(Clone)").GetComponent<AudioSource> ();
		fireworks = this.gameObject.GetComponent<Fireworks> ().fireworksObject;
	}
	
	// Update is called once per frame
	void Update () {
		if (MusicSound.volume < 1.0f) {
			MusicSound.volume = MusicSound.volume + (0.1f * Time.deltaTime);
		}
		if (timer < 0) {
			int rand = Random.Range (0, 10);
			// Integer Range gives x from -4 to 3; timer starts at 0, so the first firework comes
			// on the second frame.
			Instantiate (fireworks [rand], new Vector3(Random.Range(-4, 4), -4, 0), fireworks [rand].transform.rotation);
			timer = timerLength;
		}
		timer -= Time.deltaTime;
	}
}
