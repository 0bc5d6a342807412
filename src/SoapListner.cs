/*
 * Applies soap. Whenever MessageReceived is called, each of the thirteen target objects whose
 * collider bounds overlap Soap's is activated, adds one to AppController.Arrowcount and has its
 * collider disabled. Update shows nextArrow once AppController.jhaagCount equals 13, a counter
 * this class never changes itself.
 */
using UnityEngine;

public class SoapListner : MonoBehaviour {

	public GameObject Soap;
	public GameObject jhaag;
	public GameObject jhaag2;
	public GameObject jhaag3;
	public GameObject jhaag4;
	public GameObject jhhag5;
	public GameObject jhaag6;
	public GameObject jhaag7;
	public GameObject jhaag8;
	public GameObject TailJhaag;
	public GameObject Soap11;
	public GameObject Soap22;
	public GameObject Soap33;
	public GameObject Soap44;
	public GameObject nextArrow;





	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		// resetAllvalues sets jhaagCount back to 0, and onDisable.OnEnable adds one each time an
		// object carrying it becomes enabled, so the arrow waits on thirteen such enable events.
		if(AppController.jhaagCount == 13)
		{
			nextArrow.SetActive(true);
		}
	}
	void OnEnable()
	{

	}

	public void MessageReceived(){

		// The checks are independent, so one call can activate and count several overlapped
		// targets at once.
		if(Soap.collider2D.bounds.Intersects(jhaag.collider2D.bounds))
		{
			jhaag.SetActive(true);
			AppController.Arrowcount++;
			// renderer.collider2D resolves through the same game object, so this is the target's
			// own collider.
			jhaag.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(jhaag2.collider2D.bounds))
		{
			jhaag2.SetActive(true);
			AppController.Arrowcount++;
			jhaag2.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(jhaag3.collider2D.bounds))
		{
			jhaag3.SetActive(true);
			AppController.Arrowcount++;
			jhaag3.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(jhaag4.collider2D.bounds))
		{
			jhaag4.SetActive(true);
			AppController.Arrowcount++;
			jhaag4.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(jhhag5.collider2D.bounds))
		{
			jhhag5.SetActive(true);
			AppController.Arrowcount++;
			jhhag5.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(jhaag6.collider2D.bounds))
		{
			jhaag6.SetActive(true);
			AppController.Arrowcount++;
			jhaag6.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(jhaag7.collider2D.bounds))
		{
			jhaag7.SetActive(true);
			AppController.Arrowcount++;
			jhaag7.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(jhaag8.collider2D.bounds))
		{
			jhaag8.SetActive(true);
			AppController.Arrowcount++;
			jhaag8.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(TailJhaag.collider2D.bounds))
		{
			TailJhaag.SetActive(true);
			AppController.Arrowcount++;
			TailJhaag.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(Soap11.collider2D.bounds))
		{
			// For the four Soap targets the counter is raised before activation; the order does
			// not change the result.
			AppController.Arrowcount++;
			Soap11.SetActive(true);
			Soap11.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(Soap22.collider2D.bounds))
		{
			AppController.Arrowcount++;
			Soap22.SetActive(true);
			Soap22.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(Soap33.collider2D.bounds))
		{
			AppController.Arrowcount++;
			Soap33.SetActive(true);
			Soap33.renderer.collider2D.enabled = false;
		}
		if(Soap.collider2D.bounds.Intersects(Soap44.collider2D.bounds))
		{
			AppController.Arrowcount++;
			Soap44.SetActive(true);
			Soap44.renderer.collider2D.enabled = false;
		}
	}
	
	/// <summary>
	/// The call is accepted and does nothing.
	/// </summary>
	public void MessageReceived2(){

	}
}
