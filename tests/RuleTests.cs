/*
 * Covers the rules behind the features: stored counts, ignored input, settings carried across
 * loads, ad fallbacks, the level lock and muted sound. Each test presets shared state before the
 * level starts and checks which branch ran.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that those features rest on, grouped by feature.
/// </summary>
public class RuleTests : GameTest {

	[Fact]
	public void LaterRunReadsTheGamesPlayedCount () {
		PlayerPrefs.SetInt ("GamePlayed", 4);
		Start (0);
		Assert.Equal (4, PlayerPrefs.GetInt ("GamePlayed"));
		Assert.Contains ("generateGAEvent(UX, GamePlayed, 4, null)", AndroidJavaObject.calls);
	}

	[Fact]
	public void PlayIgnoresATapElsewhereAndATapWhileADialogIsOpen () {
		Start (1);
		// Every object Levels makes has x of 0 or more, so (-5, -5) touches nothing.
		Touch (TouchPhase.Began, new Vector3 (-5f, -5f, 0f));
		Frame ();
		AppController.isDialogue = true;
		Tap ("PlayButton");
		Assert.Equal (1, Application.loadedLevel);
		Assert.DoesNotContain ("playSound(0, False)", AndroidJavaObject.calls);
	}

	[Fact]
	public void MusicTurnedOffIsAppliedAtTheNextLevelStart () {
		Start (1);
		Tap ("MusicBtn");
		Load (2);
		// Build plays the menu music, so the silence after returning proves the stored setting
		// overrides it.
		Load (1);
		Assert.False (Get ("bgSound").GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void BackKeyDoesNothingWhileADialogIsOpenOrOnTheLastLevel () {
		Start (1);
		AppController.isDialogue = true;
		Back ();
		AppController.isDialogue = false;
		AppController.isLastScene = true;
		Back ();
		Assert.False (Shown ("RateUsDialogue"));
	}

	[Fact]
	public void AdMobLoadsAgainWhenNoAdIsReady () {
		Ad.failure = "No fill";
		Start (0);
		GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		Assert.Contains ("Interstitial is not ready yet.", Printed);
		// With every request failing, one failure comes at start and a second from the retry after
		// the unready show.
		Assert.Equal (2, Count ("HandleInterstitialFailedToLoad event received with message: No fill"));
		Assert.DoesNotContain ("HandleInterstitialOpened", Printed);
	}

	[Fact]
	public void MenuShowsAdMobWhenChartboostHasNoneCached () {
		// The Chartboost ad is cached only in level 2, so a menu reached straight from the splash
		// falls back to AdMob.
		Start (0);
		AppController.chartBoostMainMenu = true;
		Load (1);
		Assert.Contains ("HandleInterstitialOpened event received", Printed);
		Assert.DoesNotContain ("Chartboost: showInterstitial", Printed);
		Assert.False (AppController.chartBoostMainMenu);
	}

	[Fact]
	public void LevelLockIsNotWrittenWhenTheStoredValueIsAbove () {
		PlayerPrefs.SetInt (AppController.LevelLock, 5);
		AppController.levelNoPlaying = 3;
		Start (5);
		// A stored 5 above the round's 3 is kept, and levelNoPlaying is left unchanged.
		Assert.Equal (5, PlayerPrefs.GetInt (AppController.LevelLock));
		Assert.Equal (3, AppController.levelNoPlaying);
	}

	[Fact]
	public void XrayPlaysNoSoundWhenSoundIsOff () {
		AppController.isSound = false;
		Start (4);
		Tap ("XrayStart");
		Assert.False (Get ("XrayStart").GetComponent<AudioSource> ().isPlaying);
		Assert.False (Shown ("hand"));
	}
}
