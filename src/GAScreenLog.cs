using UnityEngine;

public class GAScreenLog : MonoBehaviour {

	public string screenName;

	// Use this for initialization
	void Start () {
		// One screen view per scene start. It needs GoogleAnalytics.Awake to have set GAActivity
		// first.
		GoogleAnalytics.GAActivity.Call("generateGAScreenView", screenName);

	}
	
	// Update is called once per frame
	void Update () {

		
	}
}
