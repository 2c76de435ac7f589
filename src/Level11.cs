/*
 * Keeps six enemies in idle animations until Gun.shot is set. After a 0.5-second delay, it
 * switches on each enemy's Attackers, NavMeshAgent and Mover components with an agent speed of 1.
 * Start first clears the static GuiScript fail and complete flags. The level is marked complete
 * once General.score reaches 60.
 */
using UnityEngine;
using UnityEngine.AI;

public class Level11 : MonoBehaviour {

	public GameObject enemy1;
    public GameObject enemy2;
	public GameObject enemy3;
    public GameObject enemy4;
    public GameObject enemy5;
    public GameObject enemy6;

	public float delay;

	// Use this for initialization
	void Start () {

		GuiScript.failed = false;
		GuiScript.completed = false;

		delay = 0.5f;


	}
	
	// Update is called once per frame
	void Update () {


		if (General.score >= 60) {
			GuiScript.completed = true;


		}


		// Idle clips are replayed every frame until the shot, with three different idle clips
		// spread across the six enemies.
		if (!Gun.shot) {
			enemy1.GetComponent<Animation> ().Play ("Idle1");
			enemy3.GetComponent<Animation> ().Play ("Idle");
            enemy2.GetComponent<Animation>().Play("Idle2");
            enemy4.GetComponent<Animation>().Play("Idle1");
            enemy5.GetComponent<Animation>().Play("Idle");
            enemy6.GetComponent<Animation>().Play("Idle2");
		}



		if (Gun.shot) {

			if (delay > 0) {

				// The countdown runs in scaled game time, so a slowed timeScale stretches the
				// 0.5-second wait.
				delay -= Time.deltaTime;
			}

			if (delay <= 0) {

				// Runs every frame once the delay has passed, re-enabling the components and
				// resetting the speed each time. Each NavMeshAgent is enabled before its speed is
				// set.
				enemy1.GetComponent<Attackers>().enabled = true;
				enemy1.GetComponent<NavMeshAgent> ().enabled = true;
				enemy1.GetComponent<Mover> ().enabled = true;

                enemy2.GetComponent<Attackers>().enabled = true;
                enemy2.GetComponent<NavMeshAgent>().enabled = true;
                enemy2.GetComponent<Mover>().enabled = true;

                enemy3.GetComponent<Attackers>().enabled = true;
                enemy3.GetComponent<NavMeshAgent>().enabled = true;
                enemy3.GetComponent<Mover>().enabled = true;
                
                enemy4.GetComponent<Attackers>().enabled = true;
                enemy4.GetComponent<NavMeshAgent>().enabled = true;
                enemy4.GetComponent<Mover>().enabled = true;


                enemy5.GetComponent<Attackers>().enabled = true;
                enemy5.GetComponent<NavMeshAgent>().enabled = true;
                enemy5.GetComponent<Mover>().enabled = true;

                enemy6.GetComponent<Attackers>().enabled = true;
                enemy6.GetComponent<NavMeshAgent>().enabled = true;
                enemy6.GetComponent<Mover>().enabled = true;
				enemy1.GetComponent<NavMeshAgent> ().speed = 1;
                enemy2.GetComponent<NavMeshAgent>().speed = 1;
                enemy3.GetComponent<NavMeshAgent>().speed = 1;
                enemy4.GetComponent<NavMeshAgent>().speed = 1;
                enemy5.GetComponent<NavMeshAgent>().speed = 1;
                enemy6.GetComponent<NavMeshAgent>().speed = 1;
			}
		}


	}
}
