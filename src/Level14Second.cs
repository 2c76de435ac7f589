/*
 * Checks every frame instead of on a timer, with a 5-unit swap distance. A "stop" trigger halts
 * the car and sends target walking; near carpoint, target is replaced by dummy and the car moves
 * again. After Gun.shot, target runs at 6 and the car at 7. An "over" trigger only hides the car,
 * without failing the level.
 */
using UnityEngine;

public class Level14Second : MonoBehaviour {


	public GameObject car;
	public GameObject target;
	public GameObject dummy;
	public GameObject carpoint;

	public float distance;
	public bool once;

    // Use this for initialization
    void Start () {

		car.GetComponent<BezierMover>().speed = 3;

	}

	void Update()  {

		distance = Vector3.Distance (target.transform.position, carpoint.transform.position);

		if (distance < 5 && !once) {

			target.SetActive (false);
			dummy.SetActive (true);

			car.GetComponent<BezierMover> ().enabled = true;
			once = true;
		}

		if (Gun.shot) {

			if (target.activeInHierarchy) {
				target.GetComponent<BezierMover> ().speed = 6;
			}

			car.GetComponent<BezierMover> ().speed = 7;

		}


	}



	void OnTriggerEnter(Collider col)
	{

		if (col.tag == "stop") {

			car.GetComponent<BezierMover> ().enabled = false;

			target.SetActive (true);
			target.GetComponent<Animation> ().Play ("walk");

			target.GetComponent<BezierMover> ().speed = 1;
			
		}
		if (col.tag == "over") {

				car.SetActive (false);
				}
	}
}
