/*
 * Waits six seconds after start, then loads the scene at build index 1.
 */
using UnityEngine;
using System.Collections;

public class splashscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (Wait (6));
	}

	IEnumerator Wait(float waitTime)
	{
		yield return new WaitForSeconds(waitTime) ;
		Application.LoadLevel (1);
	}
}
