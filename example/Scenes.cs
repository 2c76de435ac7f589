// Unity's part for the game's scenes, which are not written here: builds a scene's objects as the
// scene would hold them, and plays the player's and the engine's events on them.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes {

	// The scene's main script: MainMenuScript, or the level script, whose object meets the triggers.
	public static MonoBehaviour script;

	public static void Load (string name) {
		Engine.Clear ();
		if (name == "Menu") {
			Menu ();
		} else {
			Level (name);
		}
	}

	// Loads the scene and runs Start; the menu runs 5 seconds more, so the splash closes.
	public static void Open (string name) {
		Load (name);
		Engine.Frame ();
		if (name == "Menu") {
			Engine.Run (5);
		}
	}

	// A button press or an event, then a frame; wait:S runs S seconds of frames instead.
	public static void Do (string step) {
		string[] s = step.Split (':');
		switch (s [0]) {
		case "wait":
			Engine.Run (float.Parse (s [1], CultureInfo.InvariantCulture));
			return;
		case "shot":
			Gun.shot = true;
			break;
		case "score":
			General.score = int.Parse (s [1]);
			break;
		case "trigger":
			var trigger = new GameObject (s [1]) { tag = s [1] };
			Engine.objects.Remove (trigger);
			script.gameObject.SendMessage ("OnTriggerEnter", trigger.AddComponent<Collider> ());
			break;
		default:
			Press (step);
			break;
		}
		Engine.Frame ();
	}

	static void Press (string button) {
		foreach (var o in Engine.objects.ToArray ()) {
			foreach (var c in o.components) {
				MethodInfo m = c.GetType ().GetMethod (button, Type.EmptyTypes);
				if (c is MonoBehaviour && m != null) {
					m.Invoke (c, null);
					return;
				}
			}
		}
		throw new ArgumentException ("unknown step: " + button);
	}

	static T Add<T> (string name) where T : Component {
		return new GameObject (name).AddComponent<T> ();
	}

	// Gives each unassigned public field of the script a new object named after the field.
	static T Fill<T> (T script) where T : MonoBehaviour {
		foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue (script) != null) {
				continue;
			}
			if (f.FieldType == typeof (GameObject)) {
				f.SetValue (script, new GameObject (f.Name));
			} else if (f.FieldType == typeof (GameObject[])) {
				var list = new GameObject[20];
				for (int i = 0; i < list.Length; i++) {
					list [i] = new GameObject (f.Name + "[" + i + "]");
				}
				f.SetValue (script, list);
			} else if (typeof (Component).IsAssignableFrom (f.FieldType)) {
				f.SetValue (script, new GameObject (f.Name).AddComponent (f.FieldType));
			}
		}
		return script;
	}

	static void Menu () {
		Add<Ads_Manager> ("Ads_Manager");
		Add<IAPManager> ("IAPManager");
		var guns = Fill (Add<GunsUnlock> ("GunsUnlock"));
		var menu = Fill (Add<MainMenuScript> ("MainMenuScript"));
		foreach (var b in menu.buttons) {
			b.AddComponent<Image> ();
		}
		menu.freebutton.AddComponent<Image> ();
		menu.levelsbutton.AddComponent<Image> ();
		menu.survivalbutton.AddComponent<Image> ();
		menu.buttonSound.AddComponent<AudioSource> ();
		menu.volume.AddComponent<Scrollbar> ();
		menu.scroll.AddComponent<ScrollRect> ();
		// What a button opens starts closed.
		foreach (var o in new[] { menu.SplashScreen, menu.ModeUI, menu.LevelsUI, menu.QuitUI, menu.settingsui, menu.gunsui, menu.cashpanel, menu.freecashpanel, menu.FG, guns.GetcashPanel }) {
			o.SetActive (false);
		}
		script = menu;
	}

	static void Level (string name) {
		var gui = Fill (Add<GuiScript> ("GuiScript"));
		gui.failpanel.SetActive (false);
		gui.completepanel.SetActive (false);
		var player = new GameObject ("Player");
		player.AddComponent<Gun> ();
		player.AddComponent<General> ();
		switch (name) {
		case "Level1":
			var l1 = On<Level1> (name);
			Path (l1.target, 1, V (0, 0), V (4, 3), V (8, 0));
			Place (l1.destination, 8, 0);
			break;
		case "Leve1_part2":
			var l2 = On<Leve1_part2> (name);
			Place (l2.target, 0, 50);
			l2.Bullet.tag = "Bullet";
			break;
		case "Level02Walk":
			var l3 = On<Level02Walk> ("Girl");
			Path (l3.Girl, 0, V (0, 0), V (12, 5), V (24, 0)).gameObject.AddComponent<Animation> ();
			Place (l3.Target, 24, 0);
			break;
		case "Level10":
			var l4 = On<Level10> (name);
			Path (l4.car1, 2, V (0, 0), V (40, 0));
			Path (l4.car2, 2, V (0, 5), V (40, 5));
			Path (l4.car3, 2, V (0, 10), V (40, 10));
			Place (l4.Destinaton, 40, 0);
			break;
		case "Level11":
			Enemies (On<Level11> (name));
			break;
		case "Level12":
			var l6 = On<Level12> ("car");
			Path (l6.car, 2, V (0, 0), V (15, 4), V (30, 0));
			Place (l6.destination, 30, 0);
			Path (l6.Target, 0, V (12, 2), V (12, 20)).gameObject.AddComponent<Animation> ();
			l6.Target.SetActive (false);
			break;
		case "Level13":
			Enemies (On<Level13> (name));
			break;
		case "Level14First":
			var l8 = On<Level14First> ("car");
			Car (l8.car, l8.target, l8.dummy, l8.carpoint);
			Place (l8.endpoint, 60, 0);
			break;
		case "Level14Second":
			var l9 = On<Level14Second> ("car");
			Car (l9.car, l9.target, l9.dummy, l9.carpoint);
			break;
		default:
			throw new ArgumentException ("unknown scene: " + name);
		}
	}

	// Puts the level script on its own object, or on the object of its field named holder.
	static T On<T> (string holder) where T : MonoBehaviour {
		var o = new GameObject (holder);
		T level = o.AddComponent<T> ();
		typeof (T).GetField (holder)?.SetValue (level, o);
		script = level;
		return Fill (level);
	}

	static Vector3 V (float x, float z) {
		return new Vector3 (x, 0, z);
	}

	static void Place (GameObject o, float x, float z) {
		o.transform.position = V (x, z);
	}

	static BezierMover Path (GameObject o, float speed, params Vector3[] points) {
		var mover = o.AddComponent<BezierMover> ();
		mover.speed = speed;
		mover.points = points;
		o.transform.position = points [0];
		return mover;
	}

	// Level14: the car drives to the end point at 60, and the target walks to the car point at 20.
	static void Car (GameObject car, GameObject target, GameObject dummy, GameObject carpoint) {
		Path (car, 0, V (0, 0), V (60, 0));
		Path (target, 0, V (20, 10), V (20, 0)).gameObject.AddComponent<Animation> ();
		target.SetActive (false);
		dummy.SetActive (false);
		Place (carpoint, 20, 0);
	}

	// Level11 and Level13: every field is an enemy, idle until the shot sets it on the player.
	static void Enemies (MonoBehaviour level) {
		foreach (FieldInfo f in level.GetType ().GetFields ()) {
			if (f.GetValue (level) is GameObject enemy) {
				enemy.AddComponent<Animation> ();
				enemy.AddComponent<Attackers> ().enabled = false;
				enemy.AddComponent<NavMeshAgent> ().enabled = false;
				enemy.AddComponent<Mover> ().enabled = false;
			}
		}
	}
}
