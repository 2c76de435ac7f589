/*
 * Every 0.5 seconds, checks two distances. When target comes within 4.5 units of carpoint, target
 * is hidden, dummy is shown and the car's BezierMover is re-enabled. When the car comes within 4.5
 * units of endpoint, or touches an "over" trigger, the level fails. A "stop" trigger halts the car
 * and sends target walking. After Gun.shot, target runs and the car speeds to 4, and a score of 10
 * completes the level.
 */
using UnityEngine;

public class Level14First : MonoBehaviour {


	public GameObject car;
	public GameObject target;
	public GameObject dummy;
	public GameObject carpoint;
    public GameObject endpoint;

	public float distance;
    public float distanceover;
	public bool once;
	public float timerdelay;

	public static bool escape;

    // Use this for initialization
    void Start () {

	timerdelay = 0.5f;
		escape = false;


		InvokeRepeating ("_Update", 1, 0.5f);
        // The speed is set now but takes effect only while the car's BezierMover is enabled.
        car.GetComponent<BezierMover>().speed = 3;



      

	}

	void _Update()  {

		distance = Vector3.Distance (target.transform.position, carpoint.transform.position);

        distanceover = Vector3.Distance(car.transform.position, endpoint.transform.position);

        // escape stops LevelFailed from firing on every later call while the car stays near
        // endpoint.
        if (distanceover < 4.5 && !escape)
        {
            escape = true;
            LevelFailed();
        }


        
		if (General.score >= 10) {
			GuiScript.completed = true;
		}

		// once makes the swap happen a single time, even though later calls keep measuring the
		// hidden target's position.
		if (distance < 4.5 && !once) {

			target.SetActive (false);
			dummy.SetActive (true);

			car.GetComponent<BezierMover> ().enabled = true;
			once = true;
		}


		if (Gun.shot) {

			if (target.activeInHierarchy) {
				target.GetComponent<BezierMover> ().speed = 4;

				target.GetComponent<Animation>().Play("run");
			}

			car.GetComponent<BezierMover> ().speed = 4;

		}


	}



	void OnTriggerEnter(Collider col)
	{

		if (col.tag == "stop") {
            
            car.GetComponent<BezierMover>().enabled = false;
            

			target.SetActive (true);
			target.GetComponent<Animation> ().Play ("walk");

			target.GetComponent<BezierMover> ().speed = 1;
			
		}


        if (col.tag == "over")
        {
            Debug.Log("over");
            car.SetActive(false);
            LevelFailed();
        }


	}

    private void LevelFailed()
    {

        GuiScript.failed = true;
        GuiScript.Instance.FailFuction();


    }
}
