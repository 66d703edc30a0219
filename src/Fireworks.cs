/*
 * Holds the firework prefabs and a static flag that outlives scene loads.
 */
using UnityEngine;

public class Fireworks : MonoBehaviour {

	public GameObject[] fireworksObject;

	public static bool startGame = false;
}
