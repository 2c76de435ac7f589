using UnityEngine;

public class Gun : MonoBehaviour {

	// The player's shot, which the levels react to.
	public static bool shot;

	void Awake () {
		shot = false;
	}
}
