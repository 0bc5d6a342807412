/*
 * Fetches the current Android activity through UnityPlayer in Awake and keeps it in statics so
 * other scripts can call its Java methods.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static AndroidJavaClass GAClass;
	public static AndroidJavaObject GAActivity;

	void Awake () {
		GAClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		GAActivity = GAClass.GetStatic<AndroidJavaObject> ("currentActivity");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
