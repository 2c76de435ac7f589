/*
 * Every 0.5 seconds, checks whether target is within 2 units of destination. The first time it is,
 * the static escape flag is set so the level fails only once, and target is hidden. A score of 10
 * marks the level complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1 : MonoBehaviour {

	public GameObject target;
	public GameObject destination;

	public float distance;
	public float timerdelay;

	public static bool escape;
    // Use this for initialization
    void Start () {

	timerdelay = 0.5f;
		escape = false;


		InvokeRepeating ("_Update", 1, 0.5f);




	}

	void _Update()  {

		distance = Vector3.Distance (target.transform.position, destination.transform.position);

		if (distance < 2 && !escape) {
			escape = true;
			LevelFailed ();
			target.SetActive (false);
		}


		if (General.score >= 10) {
			GuiScript.completed = true;
		}


	}

	private void LevelFailed()
	{
		
		GuiScript.failed = true;
		GuiScript.Instance.FailFuction ();


	}
}
