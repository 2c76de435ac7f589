// The start: dotnet run --project example -- [KEY=VALUE ...] Scene [step ...]
// Builds the scene, runs its frames and steps, and prints after each step what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Purchasing;
using UnityEngine.UI;

static class Program {

	static int Main (string[] args) {
		int i = 0;
		// Leading KEY=VALUE arguments become saved game values before any scene is built; the
		// first argument without '=' is taken as the scene name.
		for (; i < args.Length && args [i].Contains ('='); i++) {
			// A count of 2 keeps later '=' signs in the value: "name=a=b" stores "a=b".
			string[] saved = args [i].Split ('=', 2);
			// These two keys are refused with exit code 1 and are not stored.
			if (saved [0] == "ADSUNLOCK" || saved [0] == "UNLOCKLEVELS") {
				Console.WriteLine (saved [0] + " is set only by a purchase, and the store answers unpaid");
				return 1;
			}
			// Tried as int, then float, then string, all in invariant culture. PlayerPrefs only
			// returns a value of the type asked for, so "spintimer=3" is stored as an int and
			// GetFloat reads it as 0, while "spintimer=3.0" fails int parsing and is stored as a
			// float.
			if (int.TryParse (saved [1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) {
				PlayerPrefs.SetInt (saved [0], n);
			} else if (float.TryParse (saved [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) {
				PlayerPrefs.SetFloat (saved [0], f);
			} else {
				PlayerPrefs.SetString (saved [0], saved [1]);
			}
		}
		// With no scene name left, the program prints usage and exits with 2.
		if (i == args.Length) {
			Console.WriteLine ("usage: [KEY=VALUE ...] Menu|Level1|Leve1_part2|Level02Walk|Level10|Level11|Level12|Level13|Level14First|Level14Second [step ...]");
			return 2;
		}
		try {
			Open (args [i]);
			foreach (string step in args [(i + 1)..]) {
				Show (step, () => Scenes.Do (step));
				// Level 0 is the only request that gets acted on, by rebuilding the menu, as
				// GuiScript.Next asks; other indices are only printed.
				if (Application.requestedLevel == 0) {
					Open ("Menu");
				}
				// The request is reset after each step, so the next step's before-snapshot reads
				// "none" and a repeated request is printed again.
				Application.requestedLevel = -1;
			}
		} catch (ArgumentException e) {
			Console.WriteLine (e.Message);
			return 1;
		}
		return 0;
	}

	static void Open (string scene) {
		Scenes.Load (scene);
		// AddComponent has already run Awake while the scene was built, so this single frame runs
		// every Start and the first Update.
		Show (scene + " opened", Engine.Frame);
		if (scene == "Menu") {
			// Engine.Run(5) means 300 frames of 1/60 s.
			Show ("wait:5", () => Engine.Run (5));
		}
	}

	/// <summary>
	/// Only keys that are new or changed are printed; a key that vanishes prints nothing.
	/// </summary>
	static void Show (string title, Action act) {
		var before = Snap ();
		Console.WriteLine (title);
		act ();
		foreach (var now in Snap ()) {
			if (!before.TryGetValue (now.Key, out string was) || was != now.Value) {
				Console.WriteLine ("  " + now.Key + ": " + now.Value);
			}
		}
	}

	static string On (bool on) {
		return on ? "on" : "off";
	}

	// What the player sees, and the engine's events, by name.
	static Dictionary<string, string> Snap () {
		var s = new Dictionary<string, string> ();
		var scripts = new HashSet<Type> ();
		foreach (var o in Engine.objects) {
			// Keys are built from object names, so when two objects share a name, the one
			// enumerated last wins.
			s [o.name] = o.activeSelf ? "shown" : "hidden";
			string n = o.name + " ";
			foreach (var c in o.components) {
				switch (c) {
				case Text t:
					// Longer texts are cut to 60 characters followed by "...".
					s [n + "text"] = t.text == null || t.text.Length <= 60 ? t.text : t.text.Substring (0, 60) + "...";
					s [n + "label"] = On (t.enabled);
					break;
				case Image m:
					s [n + "bar"] = m.fillAmount.ToString ("0.0#");
					// Each channel is scaled to 0–255 and printed with no decimals, so white shows
					// as "255,255,255".
					s [n + "color"] = $"{m.color.r * 255:F0},{m.color.g * 255:F0},{m.color.b * 255:F0}";
					s [n + "image"] = On (m.enabled);
					break;
				case Button b:
					s [n + "interactable"] = On (b.interactable);
					break;
				case Scrollbar b:
					s [n + "value"] = b.value.ToString ("0.0#");
					break;
				case ScrollRect r:
					s [n + "scroll"] = On (r.enabled);
					break;
				case Animation a:
					s [n + "animation"] = a.playing;
					break;
				case BezierMover m:
					s [n + "moving"] = $"{On (m.enabled)}, speed {m.speed}";
					s [n + "position"] = $"{o.transform.position.x:F1}, {o.transform.position.z:F1}";
					break;
				case NavMeshAgent a:
					s [n + "agent"] = $"{On (a.enabled)}, speed {a.speed}";
					break;
				case Attackers or Mover:
					// The key takes the type name, as in "enemy1 Mover".
					s [n + c.GetType ().Name] = On (((Behaviour) c).enabled);
					break;
				case Ads_Manager ads:
					s ["banner"] = ads.largeBannerShown ? "shown" : "hidden";
					break;
				}
				// Script types are collected here so their public static fields can be listed
				// after the loop.
				if (c is MonoBehaviour) {
					scripts.Add (c.GetType ());
				}
			}
		}
		foreach (var type in scripts) {
			foreach (FieldInfo f in type.GetFields (BindingFlags.Public | BindingFlags.Static)) {
				// Only primitive fields such as Gun.shot or General.score are listed; strings and
				// object references such as GuiScript.Instance are skipped.
				if (f.FieldType.IsPrimitive) {
					s [type.Name + "." + f.Name] = Convert.ToString (f.GetValue (null), CultureInfo.InvariantCulture);
				}
			}
		}
		s ["time scale"] = Time.timeScale.ToString ("0.0##");
		s ["volume"] = AudioListener.volume.ToString ("0.0#");
		// -1 prints as "never"; any other value prints as its number.
		s ["screen sleep timeout"] = Screen.sleepTimeout == SleepTimeout.NeverSleep ? "never" : Screen.sleepTimeout.ToString ();
		s ["scene loaded"] = Application.requestedLevel < 0 ? "none" : Application.requestedLevel.ToString ();
		s ["address opened"] = Application.openedURL;
		s ["quit"] = Application.quitCalled ? "yes" : "no";
		s ["store asked for (answered unpaid)"] = UnityPurchasing.store == null || UnityPurchasing.store.asked.Count == 0 ? "nothing" : string.Join (", ", UnityPurchasing.store.asked);
		return s;
	}
}
