/*
 * Holds ten enemies in idle animations until Gun.shot is set. After 0.5 seconds of game time,
 * SetEnemy switches on their Attackers, NavMeshAgent and Mover components at agent speed 1. Start
 * clears the static fail and complete flags, and a score of 100 marks the level complete.
 */
using UnityEngine;
using UnityEngine.AI;

public class Level13 : MonoBehaviour {

	public GameObject enemy1;
	public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    public GameObject enemy5;
    public GameObject enemy6;
    public GameObject enemy7;
    public GameObject enemy8;
    public GameObject enemy9;
    public GameObject enemy10;

    public float delay;

	// Use this for initialization
	void Start () {

		GuiScript.failed = false;
		GuiScript.completed = false;

		delay = 0.5f;

	
	}
	
	// Update is called once per frame
	void Update () {


		if (!Gun.shot) {
			enemy1.GetComponent<Animation> ().Play ("Idle1");
			enemy3.GetComponent<Animation> ().Play ("Idle");
			enemy2.GetComponent<Animation> ().Play ("Idle2");
			enemy4.GetComponent<Animation> ().Play ("Idle1");
			enemy5.GetComponent<Animation> ().Play ("Idle");
			enemy6.GetComponent<Animation> ().Play ("Idle2");
			enemy7.GetComponent<Animation> ().Play ("Idle2");
            enemy8.GetComponent<Animation> ().Play ("Idle2");
            enemy9.GetComponent<Animation> ().Play ("Idle2");
            enemy10.GetComponent<Animation> ().Play ("Idle2");
        }



		if (Gun.shot) {

			if (delay > 0) {

				delay -= Time.deltaTime;
			}

			// Once delay reaches 0, this runs every frame, so SetEnemy is called repeatedly on the
			// same enemies.
			if (delay <= 0) {

				SetEnemy (enemy1);
                SetEnemy(enemy2);
                SetEnemy(enemy3);
                SetEnemy(enemy4);
                SetEnemy(enemy5);
                SetEnemy(enemy6);
                SetEnemy(enemy7);
                SetEnemy(enemy8);
                SetEnemy(enemy9);
                SetEnemy(enemy10);
			}
		}




			// Checked every frame, whether or not the gun has fired.
			if (General.score >= 100) {
				GuiScript.completed = true;


			}


	}

	/// <summary>
	/// Unity's Object truth test is false for a null or destroyed object, so an enemy that is
	/// already gone is skipped instead of throwing.
	/// </summary>
	void SetEnemy(GameObject Enemy){

		if (Enemy) {

			Enemy.GetComponent<Attackers> ().enabled = true;
			Enemy.GetComponent<NavMeshAgent> ().enabled = true;
			Enemy.GetComponent<Mover> ().enabled = true;
			Enemy.GetComponent<NavMeshAgent> ().speed = 1;
		}


	}
}
