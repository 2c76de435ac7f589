// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// game's scripts use, each doing its plain work, and Engine, which does the player loop's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// Unity's truth test: an unassigned object is false.
		public static implicit operator bool (Object o) {
			// Only a null reference is false here; Unity also treats a destroyed object as false.
			return !ReferenceEquals (o, null);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		/// <summary>
		/// This matches activeSelf because objects here have no parents; in Unity an inactive
		/// parent makes it false.
		/// </summary>
		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () {
			foreach (var c in components) {
				if (c is T found) {
					return found;
				}
			}
			return default (T);
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			var c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			// Awake runs at once even on an inactive object; Unity delays it until the object is
			// first active.
			Engine.Call (c, "Awake");
			return c;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find (o => o.activeInHierarchy && o.tag == tag);
		}

		// Delivers a message, such as OnTriggerEnter, to this object's scripts.
		public void SendMessage (string methodName, object value) {
			// When no script has the method nothing happens; Unity's SendMessage by default logs
			// an error in that case.
			foreach (var c in components.ToArray ()) {
				Engine.Call (c, methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.calls.Add (new Engine.Pending { target = this, method = methodName, due = Time.time + time, repeat = -1 });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.calls.Add (new Engine.Pending { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			// The angles are simply added to the Euler angles; Unity composes the rotation in
			// local space, which gives a different result once more than one axis turns.
			eulerAngles = eulerAngles + new Vector3 (xAngle, yAngle, zAngle);
		}
	}

	public class Collider : Component {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float) Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time;
	}

	// The saved game, held in memory.
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue) {
			return values.TryGetValue (key, out object v) && v is T found ? found : defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0) {
			return Get (key, defaultValue);
		}

		public static float GetFloat (string key, float defaultValue = 0) {
			return Get (key, defaultValue);
		}

		public static string GetString (string key, string defaultValue = "") {
			return Get (key, defaultValue);
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static void SetFloat (string key, float value) {
			values [key] = value;
		}

		public static void SetString (string key, string value) {
			values [key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	// Scenes are not loaded here: the level asked for, the address opened and the quit are recorded.
	public static class Application {
		public static int requestedLevel = -1;
		public static string openedURL;
		public static bool quitCalled;

		public static void LoadLevel (int index) {
			requestedLevel = index;
		}

		public static void OpenURL (string url) {
			openedURL = url;
		}

		public static void Quit () {
			quitCalled = true;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		/// <summary>
		/// This starts at 0; Unity's default is SleepTimeout.SystemSetting.
		/// </summary>
		public static int sleepTimeout;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animation : Behaviour {
		public string playing;

		/// <summary>
		/// Any name is recorded and true is returned; Unity returns false when no clip has that
		/// name.
		/// </summary>
		public bool Play (string animation) {
			playing = animation;
			return true;
		}

		public bool IsPlaying (string name) {
			return playing == name;
		}
	}

	// Unity's part: the player loop that calls the scripts' Awake, Start, Update and Invoke calls.
	public static class Engine {
		public class Pending {
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
		}

		public static List<GameObject> objects = new List<GameObject> ();
		public static List<Pending> calls = new List<Pending> ();
		public const float step = 1f / 60;

		// Calls a script's message method, private or public, as Unity does; other components are passed over.
		public static void Call (Component c, string method, params object[] args) {
			if (!(c is MonoBehaviour)) {
				return;
			}
			foreach (MethodInfo m in c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (m.Name == method && m.GetParameters ().Length == args.Length) {
					m.Invoke (c, args);
					return;
				}
			}
		}

		static List<MonoBehaviour> Running () {
			var list = new List<MonoBehaviour> ();
			foreach (var o in objects.ToArray ()) {
				foreach (var c in o.components.ToArray ()) {
					if (o.activeInHierarchy && c is MonoBehaviour b && b.enabled) {
						list.Add (b);
					}
				}
			}
			return list;
		}

		public static void Frame () {
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Running ()) {
				if (!b.started) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (var b in Running ()) {
				Call (b, "Update");
			}
			Pending next;
			while ((next = calls.Find (p => p.due <= Time.time)) != null) {
				if (next.repeat < 0) {
					calls.Remove (next);
				} else {
					next.due += Math.Max (next.repeat, step);
				}
				Call (next.target, next.method);
			}
		}

		public static void Run (float seconds) {
			for (int i = 0; i < Math.Round (seconds / step); i++) {
				Frame ();
			}
		}

		public static void Clear () {
			objects.Clear ();
			calls.Clear ();
		}
	}
}
