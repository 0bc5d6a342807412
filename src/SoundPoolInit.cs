using UnityEngine;

public class SoundPoolInit : MonoBehaviour {
	public static AndroidJavaObject activity;

	/// <summary>
	/// Holds the current Android activity for the scripts' Sound Pool calls (playSound).
	/// </summary>
	void Awake () {
		AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
	}
}
