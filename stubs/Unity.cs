// Stand-in for the Unity engine, which can't run here: only the members that src/, the example and
// the tests call. Engine runs the frames as Unity calls the scripts' messages; Input takes one
// finger from the caller; GUI, audio and the animator only print or record.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// True for any non-null reference; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool (Object o) { return !ReferenceEquals(o, null); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}

	public class GameObject : Object {
		public string name;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy)
				Engine.Wake(b);
			return c;
		}
		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Engine.Switch(this, value);
		}
	}

	public class Transform : Component {
		Vector3 local;
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		/// <summary>
		/// World position is the parent's plus the local offset, ignoring the parent's rotation and
		/// scale, which Unity applies.
		/// </summary>
		public Vector3 position {
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}
		// Keeps the world position, as Unity does when a parent is set.
		public Transform parent {
			get { return up; }
			// Setting null throws here, where Unity detaches the object; a former parent also
			// keeps it in its children.
			set { Vector3 p = position; up = value; value.children.Add(this); position = p; }
		}
		public Transform GetChild (int i) { return children[i]; }
	}

	// Plays the host's part: the messages found by reflection, private ones and base classes' too.
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();

		public static void Clear () {
			objects.Clear();
			Input.finger = null;
		}
		public static void Frame (float deltaTime = 1f / 60) {
			Time.deltaTime = Time.smoothDeltaTime = deltaTime;
			List<MonoBehaviour> all = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in all.Where(b => !b.started && Live(b)).ToList()) {
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in all) if (b.started && Live(b)) Call(b, "Update");
			foreach (MonoBehaviour b in all) if (b.started && Live(b)) Call(b, "OnGUI");
			Input.Next();
		}
		static bool Live (MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }
		static void Call (MonoBehaviour b, string message) {
			for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (m != null) {
					m.Invoke(b, null);
					return;
				}
			}
		}
		internal static void Wake (MonoBehaviour b) {
			if (!b.awoken) {
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled)
				Call(b, "OnEnable");
		}
		// An object switched on or off, with its children that are themselves on.
		internal static void Switch (GameObject g, bool on) {
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) {
				if (on)
					Wake(b);
				else if (b.enabled)
					Call(b, "OnDisable");
			}
			foreach (Transform t in g.transform.children.ToList())
				if (t.gameObject.activeSelf)
					Switch(t.gameObject, on);
		}
	}

	public static class Time {
		public static float deltaTime, smoothDeltaTime;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// One finger, which mousePosition follows as on a phone; Press, Move and Lift are the caller's.
	public static class Input {
		internal static Touch? finger;
		public static Vector3 mousePosition;
		public static int touchCount { get { return finger == null ? 0 : 1; } }
		/// <summary>
		/// Ignores i and gives the one finger, unlike Unity, which throws for an index outside
		/// touchCount.
		/// </summary>
		public static Touch GetTouch (int i) { return finger.Value; }

		public static void Press (Vector2 p) { Put(p, TouchPhase.Began); }
		public static void Move (Vector2 p) { Put(p, TouchPhase.Moved); }
		public static void Lift () { Put(finger.Value.position, TouchPhase.Ended); }
		static void Put (Vector2 p, TouchPhase phase) {
			finger = new Touch { position = p, phase = phase };
			mousePosition = p;
		}
		internal static void Next () {
			if (finger == null || finger.Value.phase == TouchPhase.Ended)
				finger = null;
			else
				Put(finger.Value.position, TouchPhase.Stationary);
		}
	}

	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2(1, 1);
		public Bounds bounds {
			get {
				Vector3 s = transform.localScale;
				return new Bounds(transform.position, new Vector3(size.x * s.x, size.y * s.y, 0));
			}
		}
	}

	public struct Bounds {
		Vector3 min, max;
		public Bounds (Vector3 center, Vector3 size) {
			min = new Vector3(center.x - size.x / 2, center.y - size.y / 2, 0);
			max = new Vector3(center.x + size.x / 2, center.y + size.y / 2, 0);
		}
		public bool Contains (Vector3 p) { return Intersects(new Bounds(p, new Vector3(0, 0, 0))); }
		public bool Intersects (Bounds b) {
			return min.x <= b.max.x && b.min.x <= max.x && min.y <= b.max.y && b.min.y <= max.y;
		}
	}

	public static class Physics2D {
		public static Collider2D OverlapPoint (Vector2 point) {
			return Engine.objects.Select(g => g.GetComponent<Collider2D>())
				.FirstOrDefault(c => c && c.enabled && c.gameObject.activeInHierarchy && c.bounds.Contains(point));
		}
	}

	public static class Screen {
		public static int width = 480, height = 800;
	}

	// Orthographic, size 5, centred on 0,0.
	public class Camera {
		public static Camera main = new Camera();
		float unit { get { return 10f / Screen.height; } }
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			return new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}
		public Vector3 WorldToScreenPoint (Vector3 p) {
			return new Vector3(p.x / unit + Screen.width / 2f, p.y / unit + Screen.height / 2f, p.z);
		}
	}

	// Kept in a file in the working folder, so saved values last from one run to the next.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;
		static Dictionary<string, int> all {
			get {
				if (prefs == null)
					prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1])) : new Dictionary<string, int>();
				return prefs;
			}
		}
		public static bool HasKey (string key) { return all.ContainsKey(key); }
		public static int GetInt (string key) { return all.GetValueOrDefault(key); }
		public static void SetInt (string key, int value) { all[key] = value; }
		/// <summary>
		/// Values reach the file only through Save; Unity also writes them when the application
		/// quits.
		/// </summary>
		public static void Save () { File.WriteAllLines(file, all.Select(kv => kv.Key + "=" + kv.Value)); }
		public static void DeleteAll () { prefs = new Dictionary<string, int>(); }
	}

	public static class Application {
		public static int loadedLevel;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range (int min, int max) { return random.Next(min, max); }
		public static float Range (float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
		public static int FloorToInt (float f) { return (int)Math.Floor(f); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true once set, where Unity's turns false when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
	}

	public class Animator : Behaviour {
		public string trigger;
		public void SetTrigger (string name) { trigger = name; }
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public struct Color {
		public float r, g, b;
		public static Color white { get { return new Color { r = 1, g = 1, b = 1 }; } }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public static class GUI {
		/// <summary>
		/// Prints the text only, ignoring position and style.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) { Console.WriteLine(text); }
	}
}
