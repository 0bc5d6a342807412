// Stand-in for the Unity 4 engine (namespace UnityEngine), part 1: the objects, components and
// value types that the game's scripts use. Nothing is drawn or played; the state is kept so that
// the host (example/) and the tests can read it. Written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Showing calls Awake (the first time) and OnEnable at once; hiding calls OnDisable.
		/// </summary>
		public void SetActive (bool value) {
			if (value == active)
				return;
			active = value;
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				if (value)
					behaviour.Enable ();
				else if (behaviour.awoken && behaviour.enabled)
					behaviour.Call ("OnDisable");
			}
		}

		public void SendMessage (string methodName) {
			// A message that no script on the object handles is dropped silently here, unlike
			// Unity, which logs an error by default.
			foreach (MonoBehaviour behaviour in Behaviours ())
				behaviour.Call (methodName);
		}

		internal MonoBehaviour[] Behaviours () {
			return components.OfType<MonoBehaviour> ().ToArray ();
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.active && o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		/// <summary>
		/// Calls a method of the script by name, of any access, if it has one.
		/// </summary>
		internal void Call (string method) {
			MethodInfo info = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (info != null)
				info.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal void Enable () {
			if (!awoken) {
				awoken = true;
				Call ("Awake");
			}
			if (enabled)
				Call ("OnEnable");
		}

		public void StartCoroutine (System.Collections.IEnumerator routine) {
			Engine.Run (new Engine.Routine { owner = this, body = routine });
		}

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The world position follows the parent; setting the parent keeps the world position.
	/// </summary>
	public class Transform : Component {
		Transform parentTransform;
		Vector3 local;
		public Vector3 localEulerAngles;

		public Vector3 position {
			// Only the parent's offset is applied in this stub; Unity also applies the parent's
			// rotation and scale.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}
	}

	public class Renderer : Component {
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color (1f, 1f, 1f, 1f);
	}

	public class Animator : Behaviour {
		public Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetTrigger (string name) {
			// Only prints in this stub; Unity sets the trigger parameter, which stays set until a
			// transition uses it.
			Console.WriteLine (gameObject.name + ": trigger " + name);
		}

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			bools.TryGetValue (name, out value);
			return value;
		}
	}

	public class AudioSource : Behaviour {
		bool playing;

		/// <summary>
		/// Stays true until Stop in this stub; in Unity it turns false once the clip finishes
		/// playing.
		/// </summary>
		public bool isPlaying { get { return playing; } }

		public void Play () {
			playing = true;
		}

		public void Stop () {
			playing = false;
		}
	}

	/// <summary>
	/// The bounds are the box at the object's position, z ignored, whether or not it is enabled.
	/// </summary>
	public class Collider2D : Behaviour {
		public Bounds bounds {
			get {
				Vector2 size = ((BoxCollider2D)this).size;
				Vector3 at = transform.position;
				Bounds box;
				box.min = new Vector2 (at.x - size.x / 2f, at.y - size.y / 2f);
				box.max = new Vector2 (at.x + size.x / 2f, at.y + size.y / 2f);
				return box;
			}
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1f, 1f);
	}

	public struct Bounds {
		internal Vector2 min, max;

		/// <summary>
		/// Touching edges count.
		/// </summary>
		public bool Intersects (Bounds other) {
			return min.x <= other.max.x && other.min.x <= max.x && min.y <= other.max.y && other.min.y <= max.y;
		}

		internal bool Contains (Vector2 point) {
			return min.x <= point.x && point.x <= max.x && min.y <= point.y && point.y <= max.y;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0f);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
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
	}

	/// <summary>
	/// No clamping: a channel may go above 1.
	/// </summary>
	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
