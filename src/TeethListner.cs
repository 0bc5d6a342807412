/*
 * Fades in three sprites as either of two brushes overlaps them, then finishes the step. Awake
 * caches each renderer and a copy of its starting color. Each MessageReceived call raises an
 * overlapped sprite's alpha by 0.008 while below 1 and writes it back. Once all three stored
 * alphas exceed 1, Update shows next, hides the sprites and sets the shine animator's "play".
 */
using UnityEngine;

public class TeethListner : MonoBehaviour {


	public GameObject brush;
	public GameObject brush2;
	public GameObject brushdetect;
	public GameObject brushdetect2;
	public GameObject brushderect3;
	private SpriteRenderer brushJhaag; 
	private SpriteRenderer brushJhaag2;
	private SpriteRenderer brushJhaag3;
	private Color jhaagaajo;
	private Color jhaajo2;
	private Color jhaajo3;
	public GameObject next;
	private Animator anim;
	public GameObject shine;

	// Use this for initialization
	void Start () {

	}

	void Awake()
	{
		anim=shine.GetComponent<Animator>();
		brushJhaag = brushdetect.GetComponent<SpriteRenderer> ();
		// Color is a struct, so this is a copy; the sprite changes only when the field is assigned
		// back.
		jhaagaajo = new Color (brushJhaag.color.r, brushJhaag.color.g, brushJhaag.color.b, brushJhaag.color.a);
		brushJhaag2 = brushdetect2.GetComponent<SpriteRenderer> ();
		jhaajo2 = new Color (brushJhaag2.color.r, brushJhaag2.color.g, brushJhaag2.color.b, brushJhaag2.color.a);
		brushJhaag3 = brushderect3.GetComponent<SpriteRenderer> ();
		jhaajo3 = new Color (brushJhaag3.color.r, brushJhaag3.color.g, brushJhaag3.color.b, brushJhaag3.color.a);
	}
	
	// Update is called once per frame
	void Update () {
		// Each alpha grows in 0.008 steps only while below 1; starting from 0.5 it takes about 63
		// overlapping calls to get there.
		if(jhaagaajo.a > 1f && jhaajo2.a > 1f  && jhaajo3.a > 1f)
		{
			next.SetActive(true);
			brushdetect2.SetActive(false);
			brushdetect.SetActive(false);
			brushderect3.SetActive(false);
			anim.SetBool("play",true);
		}

	}

	public void MessageReceived()
	{
		if(Utility.isClicked_2D(brush.transform.collider2D))
		{
			SoundPoolInit.activity.Call<int>("playSound",0,false);
			// A click tilts the brush to 100.2 degrees; MessageReceived2 sets both brushes back to
			// 50.
			brush.transform.localEulerAngles=new Vector3(0f,0f,100.2f);
		}
		
		if(Utility.isClicked_2D(brush2.transform.collider2D))
		{
			SoundPoolInit.activity.Call<int>("playSound",0,false);
			brush2.transform.localEulerAngles=new Vector3(0f,0f,100.2f);
		}

		if(brush.collider2D.bounds.Intersects(brushdetect.collider2D.bounds) || brush2.collider2D.bounds.Intersects(brushdetect.collider2D.bounds))
		{
			if(jhaagaajo.a < 1f)
			{
				jhaagaajo.a +=0.008f;
			}
			brushJhaag.color = jhaagaajo;
		}
		if(brush.collider2D.bounds.Intersects(brushdetect2.collider2D.bounds) || brush2.collider2D.bounds.Intersects(brushdetect2.collider2D.bounds))
		{
			if(jhaajo2.a < 1f)
			{
				jhaajo2.a +=0.008f;
			}
			brushJhaag2.color = jhaajo2;
		}
		if(brush.collider2D.bounds.Intersects(brushderect3.collider2D.bounds) || brush2.collider2D.bounds.Intersects(brushderect3.collider2D.bounds))
		{
			if(jhaajo3.a < 1f)
			{
				jhaajo3.a +=0.008f;
			}
			brushJhaag3.color = jhaajo3;
		}
	}



	public void MessageReceived2()
	{

		brush.transform.localEulerAngles = new Vector3(0f,0f,50f);
		brush2.transform.localEulerAngles = new Vector3(0f,0f,50f);


	}
}
