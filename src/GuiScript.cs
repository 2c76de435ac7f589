using UnityEngine;

public class GuiScript : MonoBehaviour {

	public static GuiScript Instance;

	public static bool completed;
	public static bool failed;
	public static bool nextbool;

	public GameObject failpanel;
	public GameObject completepanel;

	void Awake () {
		Instance = this;
		completed = false;
		failed = false;
		nextbool = false;
	}

	void Update () {
		if (completed) {
			completepanel.SetActive (true);
		}
	}

	public void FailFuction () {
		failpanel.SetActive (true);
	}

	// The Next button: back to the menu, which then opens on the mission list.
	public void Next () {
		nextbool = true;
		Application.LoadLevel (0);
	}
}
