/*
 * Handles a bone-fitting step. When tool overlaps sahikaro, sahikaro is parented to tool so it
 * follows it, the tray animator is set "in" and BrokeBone is hidden. sahikaro is deactivated once
 * it overlaps the tray, and tool2 over plass fires "p" and hides SahIBone. MessageReceived2
 * unparents sahikaro, returns it to its Start position and sets the tray "out".
 */
using UnityEngine;



public class fittinBone : MonoBehaviour {

	public GameObject tool;
	public GameObject sahikaro;
	Transform child;
	 Vector3 initpost;
	public GameObject tool2; 
	public GameObject plass;
	private Animator anim;
	public GameObject tray;
	private Animator anime2;
	Transform child2;
	public GameObject BrokeBone;
	public GameObject SahIBone;

	// Use this for initialization
	void Start () {
		initpost = sahikaro.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Awake()
	{
		anim = plass.GetComponent<Animator>();
		anime2 = tray.GetComponent<Animator>();
		child = tool.transform;
		child2 =  sahikaro.transform;
	}
	public void MessageReceived()
	{

		if(tool.collider2D.bounds.Intersects(sahikaro.collider2D.bounds))
		 {
					sahikaro.transform.parent = child;
					anime2.SetBool("in", true);
					anime2.SetBool("out", false);
					BrokeBone.SetActive(false);
		}

		if(sahikaro.collider2D.bounds.Intersects(tray.collider2D.bounds))
		{
			sahikaro.SetActive(false);
		}

		if(tool2.collider2D.bounds.Intersects(plass.collider2D.bounds))
		{
			anim.SetTrigger("p");
			SahIBone.SetActive(false);
		}
	} 

	public void MessageReceived2()
	{   
		sahikaro.transform.parent = null;
		// z is set to 0 rather than the recorded z.
		sahikaro.transform.position=new Vector3(initpost.x,initpost.y,0.0f);
		anime2.SetBool("out", true);
		anime2.SetBool("in", false);
	}
}
