/*
 * Creates an AdMob smart banner at the bottom and an interstitial when its object wakes, keeps the
 * object alive across scene loads, and lets other scripts show the interstitial through
 * ShowInterstitial. Both ads load with requests from one builder method. The handlers mostly
 * print, but the interstitial close handler starts a new load so an ad is pending again after each
 * showing.
 */
using System;
using UnityEngine;

// Example script showing how to invoke the Google Mobile Ads Unity plugin.
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private GoogleMobileAds.Api.BannerView bannerView;
	private GoogleMobileAds.Api.InterstitialAd interstitial;

	void Awake()
	{
		// Without this the ad views and their handlers would go away on the first scene change;
		// ChartBoostCall looks up an object named "AdMob" with GameObject.Find each time its Start
		// shows the fallback ad.
		DontDestroyOnLoad (gameObject);
		RequestBanner ();
		RequestInterstitial ();
	}
	
	private void RequestBanner ()
	{
				string adUnitId = "ca-app-pub-0000000000000000/0000000000" ;
				bannerView = new GoogleMobileAds.Api.BannerView (adUnitId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
				// Register for ad events.
				bannerView.AdLoaded += HandleAdLoaded;
				bannerView.AdFailedToLoad += HandleAdFailedToLoad;
				bannerView.AdOpened += HandleAdOpened;
				bannerView.AdClosing += HandleAdClosing;
				bannerView.AdClosed += HandleAdClosed;
				bannerView.AdLeftApplication += HandleAdLeftApplication;
		// Load a banner ad.
		
		
		bannerView.LoadAd (createAdRequest());
		
	}
	
	void RequestInterstitial()
	{
		string adUnitId = "ca-app-pub-0000000000000000/1111111111";
		// Create an interstitial.
		interstitial = new GoogleMobileAds.Api.InterstitialAd (adUnitId);
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad.
		interstitial.LoadAd (createAdRequest());
	}
	
	/// <summary>
	/// Builds a request with no extra options; every load call asks for a fresh one.
	/// </summary>
	GoogleMobileAds.Api.AdRequest createAdRequest ()
	{
		return new GoogleMobileAds.Api.AdRequest.Builder()
			.Build();
	}
	
	// Invoked when the user wants to show an interstitial.
	
	public void ShowInterstitial()
	{
		// When no ad is ready nothing is shown and a new load is requested instead, so a later
		// call may succeed.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			print ("Interstitial is not ready yet.");
			interstitial.LoadAd (createAdRequest());
		}
	}
	
	#region Banner callback handlers
	
	public void HandleAdLoaded (object sender, EventArgs args)
	{
		print ("HandleAdLoaded event received.");
	}
	
	/// <summary>
	/// The SDK's failure message is only printed; the banner is not requested again here.
	/// </summary>
	public void HandleAdFailedToLoad (object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{
		print ("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened (object sender, EventArgs args)
	{
		print ("HandleAdOpened event received");
	}
	
	void HandleAdClosing (object sender, EventArgs args)
	{
		print ("HandleAdClosing event received");
	}

	public void HandleAdClosed (object sender, EventArgs args)
	{
		print ("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication (object sender, EventArgs args)
	{
		print ("HandleAdLeftApplication event received");
	}
	#endregion
	
	#region Interstitial callback handlers

	public void HandleInterstitialLoaded (object sender, EventArgs args)
	{
		print ("HandleInterstitialLoaded event received.");
	}

	/// <summary>
	/// A failed interstitial load is only printed; the next attempt comes from a ShowInterstitial
	/// call or a close.
	/// </summary>
	public void HandleInterstitialFailedToLoad (object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{
		print ("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	public void HandleInterstitialOpened (object sender, EventArgs args)
	{
		print ("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing (object sender, EventArgs args)
	{
		print ("HandleInterstitialClosing event received");
	}

	public void HandleInterstitialClosed (object sender, EventArgs args)
	{
		print ("HandleInterstitialClosed event received");
		// The single InterstitialAd created in Awake is reused, so loading here prepares the next
		// showing.
		interstitial.LoadAd (createAdRequest());
	}
	
	public void HandleInterstitialLeftApplication (object sender, EventArgs args)
	{
		print ("HandleInterstitialLeftApplication event received");
	}
	#endregion
}
