/*
 * Runs a shower step. When MessageReceived is called, the bubble object is shown and each of the
 * fourteen dirt and soap objects whose collider bounds overlap the shower's is hidden;
 * MessageReceived2 hides the bubbles again. Update shows next and drops once AppController.test is
 * exactly 13.
 */
using UnityEngine;

public class ShowerChalao : MonoBehaviour {

	public GameObject prefab; //Bubbles in Cloth
	public GameObject Shower;
	public GameObject jhaag11;
	public GameObject jhaag22;
	public GameObject jhaag33;
	public GameObject jhaag44;
	public GameObject soapJhaag1;
	public GameObject soapJhaag2;
	public GameObject soapJhaag3;
	public GameObject soapJhaag4;
	public GameObject soapJhaag5;
	public GameObject soapJhaag6;
	public GameObject soapJhaag7;
	public GameObject soapJhaag8;
	public GameObject tail;
	public GameObject soap;

	public GameObject next;


	public GameObject drops;



	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// AppController.test is raised by onDisable.OnDisable, so objects carrying that component
		// add one each when hidden. The check runs every frame, and activating already active
		// objects again changes nothing.
		if(AppController.test == 13)
		{
			next.SetActive(true);
			drops.SetActive(true);
		}
	}  

	public void MessageReceived()
	{
		prefab.SetActive(true);   //Bubbles enabling
		// Overlap is tested on axis-aligned bounding boxes, not exact collider shapes, so touching
		// corners count.
		if(Shower.collider2D.bounds.Intersects(jhaag11.collider2D.bounds))
		{
			jhaag11.SetActive(false);	
		}
		if(Shower.collider2D.bounds.Intersects(jhaag22.collider2D.bounds))
		{
			jhaag22.SetActive(false);	
		}
		if(Shower.collider2D.bounds.Intersects(jhaag33.collider2D.bounds))
		{
			jhaag33.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(jhaag44.collider2D.bounds))
		{
			jhaag44.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soapJhaag1.collider2D.bounds))
		{
			soapJhaag1.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soapJhaag2.collider2D.bounds))
		{
			soapJhaag2.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soapJhaag3.collider2D.bounds))
		{
			soapJhaag3.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soapJhaag4.collider2D.bounds))
		{
			soapJhaag4.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soapJhaag5.collider2D.bounds))
		{
			soapJhaag5.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soapJhaag6.collider2D.bounds))
		{
			soapJhaag6.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soapJhaag7.collider2D.bounds))
		{
			soapJhaag7.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soapJhaag8.collider2D.bounds))
		{
			soapJhaag8.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(tail.collider2D.bounds))
		{
			tail.SetActive(false);
		}
		if(Shower.collider2D.bounds.Intersects(soap.collider2D.bounds))
		{
			soap.SetActive(false);
		}

	}



	public void MessageReceived2()
	{
		// Only the bubbles are turned off; objects hidden by MessageReceived stay hidden.
		prefab.SetActive(false);   
	}


}
