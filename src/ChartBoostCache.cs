using UnityEngine;
using ChartboostSDK;


public class ChartBoostCache : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Requests an ad only when none is cached, so re-entering the scene does not request
		// again.
		if(!Chartboost.hasInterstitial( CBLocation.GameLoopEnd ))
		{
			Chartboost.cacheInterstitial(CBLocation.GameLoopEnd );
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
}
