/*
 * Awake copies brushdetect's color. Each MessageReceived call with overlapping bounds adds 0.8 to
 * the copy's alpha while it is below 1, then writes it back to the sprite.
 */
using UnityEngine;

public class brushing : MonoBehaviour {

	public GameObject brush;
	public GameObject brushdetect;
	private SpriteRenderer brushJhaag; 
	private Color jhaagaajo;
	// Use this for initialization
	void Start () {
	}
	void Awake()
	{
		brushJhaag = brushdetect.GetComponent<SpriteRenderer> ();
		jhaagaajo = new Color (brushJhaag.color.r, brushJhaag.color.g, brushJhaag.color.b, brushJhaag.color.a);
	}
	
	// Update is called once per frame

	void Update () {
	 
	}
	public void MessageReceived()
	{
		if(brush.collider2D.bounds.Intersects(brushdetect.collider2D.bounds))
		{
			if(jhaagaajo.a < 1f)
			{
				// For example, alpha 0.3 becomes 1.1 after one call.
				jhaagaajo.a +=0.8f;
			}
			brushJhaag.color = jhaagaajo;
			
		}
	}
}
