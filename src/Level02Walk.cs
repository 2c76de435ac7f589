/*
 * Every 0.5 seconds, starting after 1 second, checks how near Target is to this object. The level
 * fails once Target is within 3 units or this object touches a "stopper" trigger, and the static
 * escape flag then stops further checks. Girl walks at speed 1 until Gun.shot, then runs at speed
 * 2.
 */
using UnityEngine;
using UnityEngine.AI;

public class Level02Walk : MonoBehaviour {

	public GameObject Girl;

	public float timerdelay;
    public GameObject car;
	public GameObject Target;

	public static bool escape;

	public float distance;

    // Use this for initialization
    void Start () {

	timerdelay = 0.5f;
	escape = false;


		InvokeRepeating ("_Update", 1, 0.5f);




	}

	void _Update()  {

		if (escape) {
			return;
		}
		distance = Vector3.Distance (Target.transform.position, gameObject.transform.position);
		
		if (distance <= 3) {
			Girl.SetActive (false);
			escape = true;
			LevelFailed ();
		}

		if (!Gun.shot) {
			Girl.GetComponent<BezierMover>().speed = 1;
			Girl.GetComponent<Animation> ().Play ("walk");
		}


		if (Gun.shot) {


			if (timerdelay > 0) {

				// timerdelay starts at 0.5 and drops by 0.5 per call, so it reaches 0 on the first
				// call after the shot and the run starts at once.
				timerdelay -= 0.5f;
			}

			if (timerdelay <= 0) {
				Girl.GetComponent<Animation> ().Play ("run");
				Girl.GetComponent<BezierMover>().speed = 2;
			}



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

		if (col.tag == "stopper") {

			escape = true;
			Girl.SetActive (false);
			LevelFailed ();


		
		}
	}
}
