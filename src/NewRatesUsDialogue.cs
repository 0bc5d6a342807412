using UnityEngine;

public class NewRatesUsDialogue : MonoBehaviour {

	public GameObject buttons;
	public GameObject Dialoguebox;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D(this.collider2D)) {	
			Dialoguebox.SetActive(false);
			buttons.SetActive(true);

			// Stores 1 so the prompt counts as answered. It is saved before quitting so the value
			// is kept.
			PlayerPrefs.SetInt(AppController.Dialogue,1);	//Here For new when it become true it means now u wont see Two rate us again almost
			PlayerPrefs.Save();
			GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","touch","RateUsDialogue",null);
			// Opens the store page, then quits the app.
			Application.OpenURL("market://details?id=com.example.petwash");
			Application.Quit();
		}
	}
}
