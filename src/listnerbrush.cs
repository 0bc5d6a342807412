using UnityEngine;



public class listnerbrush : MonoBehaviour {
	public GameObject brush;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// While pressed the brush is tilted to 45 degrees. On release it goes to 100.2 degrees.
	/// </summary>
	public void MessageReceived()
	{
		brush.transform.localEulerAngles = new Vector3(0f,0f,45f);
	}
	
	public void MessageReceived2()
	{
		brush.transform.localEulerAngles = new Vector3(0f,0f,100.2f);
	}
}
