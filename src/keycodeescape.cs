using UnityEngine;


public class keycodeescape : MonoBehaviour {
	public GameObject Dialogue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// GetKey is true on every frame the key is held, so the dialog is re-activated each frame. It
	// is blocked while a dialog is open or on the last scene.
	if (!AppController.isDialogue && !AppController.isLastScene && Input.GetKey(KeyCode.Escape)) {
			Dialogue.SetActive(true);
		}
	
	}
}
