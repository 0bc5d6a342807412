/*
 * Starts an X-ray view: a tap on its collider fires the "Play" animator trigger and hides the
 * hand. On swaps the visible objects for Xray, and Xraystrt shows Starttt.
 */
using UnityEngine;

public class XrayStart : MonoBehaviour {
	public GameObject Ghaib;
	private Animator xrayon;
	public GameObject hand;
	public GameObject Xray;
	public GameObject color;
	public GameObject bar;
	public GameObject Starttt;
	public GameObject Image;
	// Use this for initialization

	void Start () {
	
	}
	void Awake()
	{
		xrayon = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
	if (Utility.isClicked_2D(collider2D))
		{ 
			if(AppController.isSound && !audio.isPlaying)
				audio.Play();	
				// Only audio.Play is under the sound check; the trigger and hiding run on every
				// tap.
				xrayon.SetTrigger("Play");
				hand.SetActive(false);

		}
	}
	public void On()
	{
		Ghaib.SetActive(false);
		Xray.SetActive(true);
		color.SetActive(false);
		bar.SetActive(false);
		
	}
	public void Xraystrt ()
	{
		Starttt.SetActive(true);

	}
}
