/*
 * Toggles background music when its own 2D collider is touched, keeping AppController.isMusic, the
 * AudioSource on bgSound and the "On"/"Off" animator triggers in step.
 */
using UnityEngine;

public class MusicBtn : MonoBehaviour {
	public GameObject bgSound;
	private AudioSource audioSources;
	private	Animator itemAnimator;
	void Awake()
	{
		itemAnimator = GetComponent<Animator> ();
		audioSources = bgSound.GetComponent<AudioSource> ();
	}
	// Use this for initialization
	void Start () {
		// Only the off state is applied here; when music is on the source and animator are left as
		// the scene sets them.
		if(!AppController.isMusic) {
			itemAnimator.SetTrigger("Off");
			audioSources.Stop();
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
								Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
								Vector2 touchPos = new Vector2 (wp.x, wp.y);
								// The first touch is turned into world space, and the one collider
								// OverlapPoint returns there must be this one.
								if (this.collider2D == Physics2D.OverlapPoint (touchPos)) {
										if (AppController.isMusic) {
												// The click sound plays only when switching music
												// off.
												SoundPoolInit.activity.Call<int> ("playSound", 0, false);
												audioSources.Stop ();
												AppController.isMusic = false;
												itemAnimator.SetTrigger ("Off");
												
										} else if (!AppController.isMusic) {
												audioSources.Play ();
												AppController.isMusic = true;
												itemAnimator.SetTrigger ("On");
										}
										
								}
						}
				}
	
	}
}
