/*
 * On start records level progress in PlayerPrefs. When its collider is clicked, it clears the
 * AppController flags and counters used by the play scenes and sets chartBoostMainMenu so the menu
 * shows an ad.
 */
using UnityEngine;

public class resetAllvalues : MonoBehaviour {

	// Use this for initialization
	void Start () {		
		

		
		
		if(PlayerPrefs.GetInt(AppController.LevelLock) <= AppController.levelNoPlaying ) {
			// The post-increment saves the current number and then raises the static: with
			// levelNoPlaying 3, 3 is saved and it becomes 4. A missing key reads as 0.
			PlayerPrefs.SetInt (AppController.LevelLock,AppController.levelNoPlaying++);
			PlayerPrefs.Save();
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D(collider2D)){
			AppController.chartBoostMainMenu = true;

			AppController.chekk = false;
			AppController.isLastScene = false; 
	
			AppController.joystkchek1 = false;
			AppController.joystchek2 = false;
			
			AppController.germs1 = false;
			AppController.germs2 = false;
			AppController.germs3 = false;
			AppController.germs4 = false;
			AppController.dryerBool = false;

			AppController.germ1 = false;
			AppController.germ2 =  false;
			AppController.germ3 = false;

			AppController.nail1 = false;
			AppController.nail2 = false;
			AppController.nail3 = false;
			AppController.nail4 = false;

			AppController.test = 0;
			
			AppController.jhaagCount = 0;
		}
		
		
		
		
	}

}
