using UnityEngine;



public class onDisable : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Every enable raises jhaagCount and every disable raises test. The soap and shower scenes
	/// wait for 13 of each.
	/// </summary>
	void OnEnable()
	{
			AppController.jhaagCount++;
	}

		void OnDisable()
	{
			
			AppController.test++;
		
	}
}
