/*
 * Slows the game to 5% speed. Once Gun.shot is set, it counts a displayed bullet distance up
 * toward the target-to-player distance measured at start, and it marks the level complete at a
 * score of 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class Leve1_part2 : MonoBehaviour {

	public GameObject target;

	public GameObject Bullet;

	public GameObject player;


	public float distance;
	public float distancetraveled;
	public float initial;


	public Text bulletdistance;


	// Use this for initialization
	void Start () {

		Time.timeScale = 0.05f;

	distance =  Vector3.Distance (target.transform.position, player.transform.position);
	}
	
	// Update is called once per frame
	void Update () {

		if (Gun.shot)
		{
			if (initial <= distance)
			{
			if (Time.timeScale < 0.5 )
			{
					// deltaTime is scaled, so at timeScale 0.05 and 60 frames per second each
					// frame adds about 0.42; the last step can overshoot distance.
					initial += Time.deltaTime * 500;

				}
			else
			{
				initial += Time.deltaTime * 10;
			}
			}
		

			if (initial >= distance)
			{
				distancetraveled = initial;
			}

		}

		bulletdistance.text = initial.ToString ("F2");




		Bullet = GameObject.FindGameObjectWithTag ("Bullet");


		if (General.score >= 10) {
			GuiScript.completed = true;
		}


			
		
	}
}
