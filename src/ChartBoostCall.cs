/*
 * Keeps Chartboost interstitials cached for the main-menu and game-end locations. On scene start,
 * when AppController.chartBoostMainMenu is set, it shows one main-menu ad and falls back to the
 * AdMob interstitial when none is cached.
 */
using UnityEngine;
using ChartboostSDK;


public class ChartBoostCall : MonoBehaviour {




	void Awake()
	{
		if(!Chartboost.hasInterstitial( CBLocation.MainMenu ))
		{
			Chartboost.cacheInterstitial(CBLocation.MainMenu );
		}
		if(!Chartboost.hasInterstitial( CBLocation.GameLoopEnd ))
		{
			Chartboost.cacheInterstitial(CBLocation.GameLoopEnd );
		}
	}
	// Use this for initialization
	void Start () {
		// The flag is cleared after this one attempt, so each time it is set yields at most one
		// ad.
		if(AppController.chartBoostMainMenu)
		{
			if(Chartboost.hasInterstitial( CBLocation.MainMenu ))
			{
				Chartboost.showInterstitial(CBLocation.MainMenu );
			}
			else
			{
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}	
		
		AppController.chartBoostMainMenu = false;
		}
		if(!Chartboost.hasInterstitial( CBLocation.MainMenu ))
		{
			Chartboost.cacheInterstitial(CBLocation.MainMenu );
		}
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void ShowChartBoostMainMenu()
	{
		if (Chartboost.hasInterstitial(CBLocation.MainMenu)) {
			
			Chartboost.showInterstitial (CBLocation.MainMenu);
			
		}
	}
}
