using UnityEngine;

public class DailyBonus : MonoBehaviour {

	// The spin is ready once the "spintimer" countdown that the menu runs reaches 0.
	public static bool LetsSpin {
		get { return PlayerPrefs.GetFloat ("spintimer") <= 0; }
	}
}
