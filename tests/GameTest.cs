using System;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean state, and drives the levels that the start builds as the start
/// does: touches and keys for the next frame, the listeners' messages in the host's part of it.
/// </summary>
public abstract class GameTest {
	protected StringWriter output = new StringWriter ();

	protected GameTest () {
		Console.SetOut (output);
		Engine.Reset ();
		Engine.build = Levels.Build;
		foreach (FieldInfo field in typeof(AppController).GetFields ())
			if (field.FieldType != typeof(string))
				field.SetValue (null, Activator.CreateInstance (field.FieldType));
		AppController.isMusic = AppController.isSound = true;
	}

	/// <summary>
	/// The game starts at the splash, then goes to the level; each level's first frame is run.
	/// </summary>
	protected static void Start (int level) {
		Load (0);
		if (level != 0)
			Load (level);
	}

	protected static void Load (int level) {
		Engine.Load (level);
		Frame ();
	}

	protected static void Frame (float seconds = 0f, Action host = null) {
		Engine.Frame (seconds, host);
	}

	protected static GameObject Get (string name) {
		return Engine.objects.Find (o => o.name == name);
	}

	protected static Vector3 At (string name) {
		return Get (name).transform.position;
	}

	protected static bool Shown (string name) {
		return Get (name).activeSelf;
	}

	protected static float Alpha (string name) {
		return Get (name).GetComponent<SpriteRenderer> ().color.a;
	}

	protected static float Angle (string name) {
		return Get (name).transform.localEulerAngles.z;
	}

	/// <summary>
	/// Puts the object over the other one, keeping its own z, as a drag does.
	/// </summary>
	protected static void Move (string name, string onto) {
		Get (name).transform.position = new Vector3 (At (onto).x, At (onto).y, At (name).z);
	}

	protected static void Touch (TouchPhase phase, Vector3 at) {
		Engine.touches.Add (new Touch { phase = phase, position = at });
	}

	protected static void Tap (string name) {
		Touch (TouchPhase.Began, At (name));
		Frame ();
	}

	protected static void Back () {
		Engine.keys.Add (KeyCode.Escape);
		Frame ();
	}

	protected static void Send (string name, string message) {
		Frame (0f, () => Get (name).SendMessage (message));
	}

	protected string Printed {
		get { return output.ToString (); }
	}

	protected int Count (string text) {
		return Printed.Split (text).Length - 1;
	}
}
