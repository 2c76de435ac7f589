/*
 * Clears the static fail and complete flags at start, tracks car1's distance to Destinaton every
 * frame, and raises all three cars' BezierMover speed to 4 once Gun.shot is set.
 */
using UnityEngine;

public class Level10 : MonoBehaviour {


	public GameObject car1;
	public GameObject car2;
	public GameObject car3;

	public GameObject Destinaton;

	public float Distance;

	// Use this for initialization
	void Start () {
		GuiScript.failed = false;
        GuiScript.completed = false;
	}
	
	// Update is called once per frame
	void Update () {


		Distance = Vector3.Distance (Destinaton.transform.position, car1.transform.position);


		if (Gun.shot) {

			car1.GetComponent<BezierMover> ().speed = 4;
			car2.GetComponent<BezierMover> ().speed = 4;
			car3.GetComponent<BezierMover> ().speed = 4;
		}
	
	}
}
