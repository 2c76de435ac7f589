/*
 * Every 0.5 seconds, measures this object's distance to destination and fails the level the first
 * time it is within 1 unit, hiding Target. A "stop" trigger halts the car, swaps Dummy for a
 * walking Target, and after Gun.shot Target plays its run clip. A score of 10 completes the level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level12 : MonoBehaviour {

	public GameObject Dummy;
	public GameObject Target;

	public GameObject car;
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

		distance = Vector3.Distance (destination.transform.position, gameObject.transform.position);


		// Speed stays at 2 after the shot; only the clip changes from walk to run.
		if (Target.activeInHierarchy && Gun.shot) {
			Target.GetComponent<Animation> ().Play ("run");
			Target.GetComponent<BezierMover> ().speed = 2;
		}

		if (!Target.activeInHierarchy && Gun.shot) {

			Debug.Log ("over");
		}
		if (distance <= 1 && !escape) {
			escape = true;
			LevelFailed ();
			Target.SetActive (false);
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

	void OnTriggerEnter(Collider col)
	{

		// Target is kept inactive until this trigger, so the Gun.shot checks above affect it only
		// after the swap.
		if (col.tag == "stop") {

			car.GetComponent<BezierMover> ().enabled = false;

			Dummy.SetActive (false);
			Target.SetActive (true);
			Target.GetComponent<Animation> ().Play ("walk");
			Target.GetComponent<BezierMover> ().speed = 2;
		
		}
	}
}
