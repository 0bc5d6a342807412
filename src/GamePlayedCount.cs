/*
 * Puts a stored play count into AppController.gamePlayed, writing 1 when the key is absent, and
 * passes the count as text to the activity's generateGAEvent method under "UX"/"GamePlayed".
 */
using UnityEngine;

public class GamePlayedCount : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if (!PlayerPrefs.HasKey("GamePlayed")) {
			PlayerPrefs.SetInt("GamePlayed",1);
			AppController.gamePlayed = 1;
			GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","GamePlayed",""+AppController.gamePlayed,null);
		}else{
			AppController.gamePlayed = PlayerPrefs.GetInt("GamePlayed");
			GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","GamePlayed",""+AppController.gamePlayed,null);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
