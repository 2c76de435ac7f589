using UnityEngine;

public class General : MonoBehaviour {

	// The level's kill score.
	public static int score;

	void Awake () {
		score = 0;
	}
}
