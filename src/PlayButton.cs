using UnityEngine;

public class PlayButton : MonoBehaviour {

	public int sceneNum;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Ignored while a dialog is open. The click sound plays, then the scene loads by build
		// index.
		if(!AppController.isDialogue && Utility.isClicked_2D(this.collider2D)) {
			SoundPoolInit.activity.Call<int>("playSound",0,false);
			Application.LoadLevel(sceneNum);
		}


	}
}
