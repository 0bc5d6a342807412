using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. It builds level 0, then runs one frame for each line of
/// standard input until the input ends or the game quits, and saves PlayerPrefs at the end.
/// </summary>
class Program {

	static void Main () {
		Engine.build = Levels.Build;
		Engine.Load (0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			float seconds = 0.1f;
			bool show = false;
			List<string[]> messages = new List<string[]> ();
			foreach (string command in line.Split (';')) {
				string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				switch (words [0]) {
				case "wait": seconds = Number (words [1]); break;
				case "down": Touch (TouchPhase.Began, words); break;
				case "drag": Touch (TouchPhase.Moved, words); break;
				case "up": Touch (TouchPhase.Ended, words); break;
				case "back": Engine.keys.Add (KeyCode.Escape); break;
				case "show": show = true; break;
				default: messages.Add (words); break;
				}
			}
			Engine.Frame (seconds, () => messages.ForEach (Act));
			if (show)
				Show ();
		}
		PlayerPrefs.Save ();
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static void Touch (TouchPhase phase, string[] words) {
		Engine.touches.Add (new Touch { phase = phase, position = new Vector2 (Number (words [1]), Number (words [2])) });
	}

	/// <summary>
	/// The host's part of a frame: move NAME X Y, send NAME MESSAGE, load N.
	/// </summary>
	static void Act (string[] words) {
		GameObject o = words.Length > 1 ? GameObject.Find (words [1]) : null;
		if (words [0] == "load")
			Application.LoadLevel (int.Parse (words [1]));
		else if (o != null && words [0] == "move")
			o.transform.position = new Vector3 (Number (words [2]), Number (words [3]), o.transform.position.z);
		else if (o != null && words [0] == "send")
			o.SendMessage (words [2]);
		else
			Console.WriteLine ("no such command or object: " + string.Join (" ", words));
	}

	static void Show () {
		foreach (GameObject o in Engine.objects) {
			Vector3 at = o.transform.position;
			string text = o.name + (o.activeSelf ? " shown" : " hidden") + " at " + at.x + " " + at.y + " " + at.z
				+ " angle " + o.transform.localEulerAngles.z + " alpha " + o.GetComponent<SpriteRenderer> ().color.a;
			foreach (KeyValuePair<string, bool> parameter in o.GetComponent<Animator> ().bools)
				text += " " + parameter.Key + "=" + parameter.Value;
			Console.WriteLine (o.GetComponent<AudioSource> ().isPlaying ? text + " playing" : text);
		}
	}
}
