// Stand-in for the iTween asset: ScaleTo sets the scale at once.
using UnityEngine;

public class iTween {
	public static void ScaleTo (GameObject target, Vector3 scale, float time) => target.transform.localScale = scale;
}
