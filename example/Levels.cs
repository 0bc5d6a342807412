/*
 * Builds each numbered level in memory from placeholder objects carrying the game's scripts. Build
 * resets the per-level counter, then creates every object through Make, directly or via Hidden,
 * Tool, Patch, Add and ScreenLog. Because of this, the order of calls fixes where each object
 * stands. Fill then hands the created objects to a script's GameObject fields by position.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game's levels as a Unity build loads them: blank placeholder objects, each with a
/// BoxCollider2D, SpriteRenderer, Animator and AudioSource, and every inspector field filled.
/// Level n's objects stand 2 units apart in rows of ten from y = 10n, draggable tools at z -1.
/// </summary>
public static class Levels {
	/// <summary>
	/// Shared with Make: level lifts the whole grid, and count is the index of the next object
	/// within it.
	/// </summary>
	static int level, count;

	public static void Build (int n) {
		level = n;
		// Resetting count restarts the grid at the level's first slot; without it, objects would
		// continue from the previous level's rows.
		count = 0;
		Console.WriteLine ("level " + n);
		switch (n) {
		case 0:
			Add<GoogleAnalytics> ("GoogleAnalytics");
			Add<SoundPoolInit> ("SoundPoolInit");
			Add<GoogleMobileAdsDemoScript> ("AdMob");
			Add<splashscript> ("splashscript");
			Add<GamePlayedCount> ("GamePlayedCount");
			ScreenLog ("Splash");
			break;
		case 1:
			Add<PlayButton> ("PlayButton").sceneNum = 2;
			GameObject music = Make ("bgSound");
			music.GetComponent<AudioSource> ().Play ();
			Add<MusicBtn> ("MusicBtn").bgSound = music;
			GameObject dialog = Hidden ("RateUsDialogue");
			// The dialog script sits on the dialog object itself, taking buttons as its first
			// GameObject field and its own object as the second.
			Fill (dialog.AddComponent<NewRatesUsDialogue> (), Hidden ("buttons"), dialog);
			Add<keycodeescape> ("keycodeescape").Dialogue = dialog;
			Add<ChartBoostCall> ("ChartBoostCall");
			ScreenLog ("Menu");
			break;
		case 2:
			GameObject soap = Tool ("soap");
			GameObject[] foam = new GameObject[13];
			for (int i = 0; i < foam.Length; i++) {
				foam [i] = Hidden ("foam" + (i + 1));
				foam [i].AddComponent<onDisable> ();
			}
			// Arguments evaluate left to right, so the thirteen foam objects fill consecutive
			// fields between soap and nextArrow.
			Fill (Add<SoapListner> ("SoapListner"), soap, foam, Hidden ("nextArrow"));
			GameObject shower = Tool ("shower");
			GameObject bubbles = Hidden ("bubbles");
			Fill (shower.AddComponent<showerdragging> (), Hidden ("target"), bubbles);
			// bubbles and foam are the same objects given to showerdragging and SoapListner, so
			// these scripts act on one shared set.
			Fill (shower.AddComponent<ShowerChalao> (), bubbles, shower, foam, soap, Hidden ("next"), Hidden ("drops"));
			Add<ChartBoostCache> ("ChartBoostCache");
			ScreenLog ("Wash");
			break;
		case 3:
			Fill (Add<TeethListner> ("TeethListner"), Tool ("brush"), Tool ("brush2"), Patch ("patch1"), Patch ("patch2"), Patch ("patch3"), Hidden ("next"), Make ("shine"));
			GameObject brush = Tool ("brush3");
			brush.AddComponent<listnerbrush> ().brush = brush;
			Fill (brush.AddComponent<brushing> (), brush, Patch ("patch4"));
			break;
		case 4:
			Fill (Add<fittinBone> ("fittinBone"), Tool ("tool"), Make ("bone"), Tool ("tool2"), Make ("plaster"), Make ("tray"), Make ("brokenBone"), Make ("setBone"));
			Fill (Add<XrayStart> ("XrayStart"), Make ("picture"), Make ("hand"), Hidden ("xrayView"), Make ("color"), Make ("bar"), Hidden ("startButton"), Make ("image"));
			break;
		case 5:
			GameObject home = Make ("home");
			home.AddComponent<resetAllvalues> ();
			home.AddComponent<PlayButton> ().sceneNum = 1;
			Add<onenableScript> ("onenableScript");
			break;
		}
	}

	static GameObject Make (string name) {
		GameObject o = new GameObject (name);
		o.AddComponent<BoxCollider2D> ();
		o.AddComponent<SpriteRenderer> ();
		o.AddComponent<Animator> ();
		o.AddComponent<AudioSource> ();
		// Ten per row, 2 units apart: in level 2 the object with count 13 lands at x = 2 * 3 = 6,
		// y = 20 + 2 * 1 = 22.
		o.transform.position = new Vector3 (2f * (count % 10), 10f * level + 2f * (count / 10), 0f);
		count++;
		return o;
	}

	static GameObject Hidden (string name) {
		GameObject o = Make (name);
		o.SetActive (false);
		return o;
	}

	static GameObject Tool (string name) {
		GameObject o = Make (name);
		// Only z changes, so the tool keeps its grid slot.
		o.transform.position = new Vector3 (o.transform.position.x, o.transform.position.y, -1f);
		return o;
	}

	static GameObject Patch (string name) {
		GameObject o = Make (name);
		// White with alpha 0, so the patch starts transparent while still active.
		o.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		return o;
	}

	static T Add<T> (string name) where T : MonoBehaviour, new() {
		return Make (name).AddComponent<T> ();
	}

	static void ScreenLog (string screenName) {
		Add<GAScreenLog> ("GAScreenLog").screenName = screenName;
	}

	/// <summary>
	/// Fills the script's public GameObject fields in the order they are declared, as the
	/// inspector shows them; an array fills that many fields.
	/// </summary>
	static void Fill (MonoBehaviour script, params object[] values) {
		// Only public GameObject fields count; fields of other types neither take nor consume a
		// value.
		FieldInfo[] fields = Array.FindAll (script.GetType ().GetFields (), f => f.FieldType == typeof(GameObject));
		int next = 0;
		// An array spreads one element per field and a null value stores null. Any other
		// non-GameObject value throws InvalidCastException, and more objects than fields throw
		// IndexOutOfRangeException.
		foreach (object value in values)
			foreach (GameObject o in value as GameObject[] ?? new[] { (GameObject)value })
				fields [next++].SetValue (script, o);
	}
}
