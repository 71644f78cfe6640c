// Stand-in for the Unity engine: the members the scripts in src/ call, and Engine, the host's part
// that runs frames (Awake, Start, Update, InvokeRepeating, destroys). Nothing is rendered, no
// physics is simulated and no scene is loaded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode { A, B, C, L, M, N, Escape, KeypadEnter, Mouse0 }

	public enum TextAnchor { UpperCenter }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 operator * (Vector3 v, float d) { return new Vector3 (v.x * d, v.y * d, v.z * d); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	// No rotation is simulated: a rotation is only handed on.
	public struct Quaternion { }

	/// <summary>
	/// Runs the game: a frame calls Start once, then Update, on every enabled script of an active
	/// object, then the due invokes and destroys.
	/// </summary>
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>> ();
		internal static float clock;
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), before = new HashSet<KeyCode> ();

		public static void Frame (float seconds, params KeyCode[] keys) {
			before = held;
			held = new HashSet<KeyCode> (keys);
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			var scripts = objects.ToList ().SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
			foreach (var s in scripts.Where (s => !s.started && s.Running)) {
				s.started = true;
				Call (s, "Start");
			}
			foreach (var s in scripts.Where (s => s.started && s.Running)) {
				Call (s, "Update");
			}
			foreach (var s in scripts) {
				s.RunInvokes ();
			}
			foreach (var d in destroys.Where (d => d.Value <= clock).ToList ()) {
				destroys.Remove (d);
				d.Key.Remove ();
			}
		}

		// A fresh game: no objects, keys, prefs, level or pause.
		public static void Reset () {
			objects.Clear ();
			destroys.Clear ();
			clock = 0f;
			held.Clear ();
			before.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1;
			Application.loadedLevelName = "";
			Application.openedURL = null;
			Application.quitRequested = false;
		}

		internal static void Call (Component target, string method, params object[] args) {
			var m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : args, null);
			}
		}
	}

	public class Object {
		public string name;
		internal bool destroyed;

		public static Object Instantiate (Object original) {
			// The original is cast to GameObject, so a component passed in throws, and only the
			// object's own components are cloned, as shallow copies, without its children, unlike
			// Unity, which clones a component's object or a whole hierarchy.
			var o = (GameObject) original;
			var copy = new GameObject (o.name + "(Clone)") { tag = o.tag, activeSelf = o.activeSelf };
			copy.transform.position = o.transform.position;
			foreach (var c in o.components.Where (c => !(c is Transform))) {
				copy.Add (c.Copy ());
			}
			return copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var copy = (GameObject) Instantiate (original);
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj, float t = 0f) {
			// Only a GameObject can be destroyed here, since a component fails the cast, unlike
			// Unity, which removes just that component.
			Engine.destroys.Add (new KeyValuePair<GameObject, float> ((GameObject) obj, Engine.clock + t));
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject) target).kept = true;
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator == (Object a, Object b) {
			return (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform = Add (new Transform ());
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; internal set; } = true;
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() { return Add (new T ()); }

		internal T Add<T> (T c) where T : Component {
			c.gameObject = this;
			components.Add (c);
			Engine.Call (c, "Awake");
			return c;
		}

		public T GetComponent<T> () { return GetComponents<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		// Calls the method on every script of the object: how the host delivers triggers and collisions.
		public void SendMessage (string methodName, object value) {
			// A message that no script handles is skipped silently, unlike Unity, whose default
			// logs an error.
			foreach (var s in GetComponents<MonoBehaviour> ()) {
				Engine.Call (s, methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			// Any tag is accepted and only the object's own active flag is checked, unlike Unity,
			// which throws for an undefined tag and skips objects under an inactive parent.
			return Engine.objects.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}

		internal void Remove () {
			if (destroyed) {
				return;
			}
			destroyed = true;
			Engine.objects.Remove (this);
			transform.parent = null;
			foreach (var child in transform.children.ToList ()) {
				child.gameObject.Remove ();
			}
			foreach (var s in GetComponents<MonoBehaviour> ()) {
				Engine.Call (s, "OnDestroy");
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T[] GetComponents<T> () { return gameObject.GetComponents<T> (); }
		internal virtual Component Copy () { return (Component) MemberwiseClone (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		List<KeyValuePair<string, float[]>> invokes = new List<KeyValuePair<string, float[]>> ();

		internal bool Running { get { return enabled && gameObject.activeSelf && !gameObject.destroyed; } }

		internal override Component Copy () {
			var copy = (MonoBehaviour) base.Copy ();
			copy.started = false;
			copy.invokes = new List<KeyValuePair<string, float[]>> ();
			return copy;
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			invokes.Add (new KeyValuePair<string, float[]> (methodName, new[] { Engine.clock + time, repeatRate }));
		}

		internal void RunInvokes () {
			foreach (var i in invokes) {
				for (; i.Value[0] <= Engine.clock && !gameObject.destroyed; i.Value[0] += i.Value[1]) {
					Engine.Call (this, i.Key);
				}
			}
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion localRotation;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		public void Translate (Vector3 translation) { position = position + translation; }
	}

	public class Camera : Behaviour {
		public static Camera main {
			get { return GameObject.FindGameObjectsWithTag ("MainCamera").Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); }
		}
	}

	public class AudioSource : Behaviour {
		/// <summary>
		/// isPlaying stays true until Stop because no clip ever ends, unlike Unity, where it turns
		/// false when the clip finishes.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.TryGetValue (name, out var value) && value; }
	}

	public class AnimationClip : Object { }

	public class AnimationState {
		public float speed = 1f;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		public AnimationState this[string name] { get { return states.GetValueOrDefault (name); } }
		public void AddClip (AnimationClip clip, string newName) { states[newName] = new AnimationState (); }
	}

	public class Material : Object { }

	public class Renderer : Component {
		public Material material;
	}

	public class Collider : Component { }

	public class Collision {
		public Collision (GameObject gameObject) { this.gameObject = gameObject; }
		public GameObject gameObject { get; private set; }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Input {
		public static bool GetKey (KeyCode key) { return Engine.held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return GetKey (key) && !Engine.before.Contains (key); }
		public static bool GetMouseButtonDown (int button) { return GetKeyDown (KeyCode.Mouse0 + button); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";
		// What the game asked of the device, for the host to see.
		public static string openedURL;
		public static bool quitRequested;

		// No scene is loaded: the level's objects go, but those kept by DontDestroyOnLoad.
		public static void LoadLevel (string name) {
			foreach (var o in Engine.objects.Where (o => !o.kept).ToList ()) {
				o.Remove ();
			}
			loadedLevelName = name;
		}

		/// <summary>
		/// The URL is only recorded and Quit only sets a flag, unlike Unity, which opens the URL
		/// and closes the player.
		/// </summary>
		public static void OpenURL (string url) { openedURL = url; }
		public static void Quit () { quitRequested = true; }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values are held in memory only and are lost with the process, unlike Unity, which saves
		/// them on the device.
		/// </summary>
		static Dictionary<string, string> strings = new Dictionary<string, string> ();
		public static string GetString (string key, string defaultValue = "") { return strings.GetValueOrDefault (key, defaultValue); }
		public static void SetString (string key, string value) { strings[key] = value; }
		public static void DeleteAll () { strings.Clear (); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}
