using UnityEngine;

/// <summary>
/// Has no behaviour: Start, Update and OnEnable are all empty.
/// </summary>
public class onenableScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnEnable()
	{
	}
}
