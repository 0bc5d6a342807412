// Stand-in for the Unity 4 engine (namespace UnityEngine), part 2: the frame loop with the scripts'
// life cycle and coroutines, input, 2D physics queries, PlayerPrefs, Application and the Android
// bridge. Engine is not Unity's: it is how the host (example/) and the tests drive the stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// One Frame call runs a frame: Awake and OnEnable of new behaviours, then Start, then the
	/// host's part (its messages), then Update, then the coroutines once the frame's time has
	/// passed, and at its end the level that Application.LoadLevel asked for.
	/// </summary>
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		public static Action<int> build;
		public static List<Touch> touches = new List<Touch> ();
		public static List<KeyCode> keys = new List<KeyCode> ();
		public static bool quit;
		internal static int frame, levelToLoad = -1;
		static float time;
		static List<Routine> routines = new List<Routine> ();

		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal float until;
		}

		public static void Frame (float seconds, Action host) {
			frame++;
			Input.touches = touches;
			Input.keys = keys;
			touches = new List<Touch> ();
			keys = new List<KeyCode> ();
			foreach (MonoBehaviour behaviour in Running ())
				if (!behaviour.awoken)
					behaviour.Enable ();
			foreach (MonoBehaviour behaviour in Running ())
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			if (host != null)
				host ();
			foreach (MonoBehaviour behaviour in Running ())
				if (behaviour.started && behaviour.gameObject.activeSelf)
					behaviour.Call ("Update");
			time += seconds;
			foreach (Routine routine in routines.ToArray ()) {
				if (!objects.Contains (routine.owner.gameObject))
					routines.Remove (routine);
				else if (time + 0.0001f >= routine.until) {
					routines.Remove (routine);
					Run (routine);
				}
			}
			if (levelToLoad >= 0)
				Load (levelToLoad);
		}

		static MonoBehaviour[] Running () {
			return objects.Where (o => o.activeSelf).SelectMany (o => o.Behaviours ()).Where (b => b.enabled).ToArray ();
		}

		internal static void Run (Routine routine) {
			if (routine.body.MoveNext ()) {
				WaitForSeconds wait = routine.body.Current as WaitForSeconds;
				routine.until = time + (wait == null ? 0f : wait.seconds);
				routines.Add (routine);
			}
		}

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad, OnDisable first, and has the host
		/// build the level.
		/// </summary>
		public static void Load (int level) {
			levelToLoad = -1;
			foreach (GameObject o in objects.ToArray ())
				if (!o.kept) {
					o.SetActive (false);
					objects.Remove (o);
				}
			Application.loadedLevel = level;
			build (level);
		}

		/// <summary>
		/// Clears the state of every stand-in, for a test's clean start.
		/// </summary>
		public static void Reset () {
			objects.Clear ();
			routines.Clear ();
			touches.Clear ();
			keys.Clear ();
			quit = false;
			frame = 0;
			levelToLoad = -1;
			time = 0f;
			AndroidJavaObject.calls.Clear ();
			PlayerPrefs.DeleteAll ();
			ChartboostSDK.Chartboost.cached.Clear ();
			GoogleMobileAds.Api.Ad.failure = null;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// The touches and keys that the host set for this frame.
	/// </summary>
	public static class Input {
		internal static List<Touch> touches = new List<Touch> ();
		internal static List<KeyCode> keys = new List<KeyCode> ();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index) {
			return touches [index];
		}

		public static bool GetKey (KeyCode key) {
			return keys.Contains (key);
		}
	}

	/// <summary>
	/// Screen units are world units.
	/// </summary>
	public class Camera {
		public static Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	public static class Physics2D {
		/// <summary>
		/// An enabled collider of an active object that holds the point, the lowest z first.
		/// </summary>
		public static Collider2D OverlapPoint (Vector2 point) {
			return Engine.objects.Where (o => o.activeSelf).Select (o => o.collider2D)
				.Where (c => c != null && c.enabled && c.bounds.Contains (point))
				.OrderBy (c => c.transform.position.z).FirstOrDefault ();
		}
	}

	/// <summary>
	/// Kept in memory; Save writes them to playerprefs.txt in the working directory, read back at
	/// first use.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, int> ();
					if (File.Exists (file))
						foreach (string line in File.ReadAllLines (file)) {
							string[] pair = line.Split ('=');
							prefs [pair [0]] = int.Parse (pair [1]);
						}
				}
				return prefs;
			}
		}

		public static bool HasKey (string key) {
			return Prefs.ContainsKey (key);
		}

		public static int GetInt (string key) {
			int value;
			Prefs.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			Prefs [key] = value;
		}

		public static void Save () {
			File.WriteAllLines (file, Prefs.Select (p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll () {
			prefs = new Dictionary<string, int> ();
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level is loaded at the end of this frame.
		/// </summary>
		public static void LoadLevel (int index) {
			Engine.levelToLoad = index;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit () {
			Console.WriteLine ("Quit");
			Engine.quit = true;
		}
	}

	/// <summary>
	/// The one Android activity: each call is printed and kept in calls, and returns the default.
	/// </summary>
	public class AndroidJavaObject {
		public static List<string> calls = new List<string> ();

		public void Call (string methodName, params object[] args) {
			Call<object> (methodName, args);
		}

		public T Call<T> (string methodName, params object[] args) {
			string call = methodName + "(" + string.Join (", ", args.Select (a => a == null ? "null" : a.ToString ())) + ")";
			calls.Add (call);
			Console.WriteLine ("java: " + call);
			return default (T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		static AndroidJavaObject currentActivity = new AndroidJavaObject ();

		public AndroidJavaClass (string className) {
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)currentActivity;
		}
	}
}
