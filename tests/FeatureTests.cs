/*
 * Plays each feature of the game through the levels built by Levels, one test per behaviour, in
 * the order a player meets them. Each test starts a level, drives it with taps, touches, frames
 * and sent messages, then asserts on object visibility, positions, stored preferences and the
 * recorded platform calls and printed lines.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game does, in the order it is played.
/// </summary>
public class FeatureTests : GameTest {

	[Fact]
	public void SplashLoadsTheMenuAfterSixSeconds () {
		Start (0);
		// 5.9 seconds leave the splash on level 0, and the extra 0.1 crosses the switch at 6
		// seconds in total.
		Frame (5.9f);
		Assert.Equal (0, Application.loadedLevel);
		Frame (0.1f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void FirstRunStoresOneGamePlayed () {
		Start (0);
		// With no stored count, the first run saves 1 and reports that same value.
		Assert.Equal (1, PlayerPrefs.GetInt ("GamePlayed"));
		Assert.Contains ("generateGAEvent(UX, GamePlayed, 1, null)", AndroidJavaObject.calls);
	}

	[Fact]
	public void LevelSendsItsScreenView () {
		Start (1);
		Assert.Contains ("generateGAScreenView(Menu)", AndroidJavaObject.calls);
	}

	[Fact]
	public void PlayTapPlaysTheClickAndLoadsItsLevel () {
		Start (1);
		// Levels gave this button sceneNum 2, which is why level 2 is expected after the click
		// sound.
		Tap ("PlayButton");
		Assert.Contains ("playSound(0, False)", AndroidJavaObject.calls);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void MusicTapStopsAndPlaysTheMusic () {
		Start (1);
		// Level 1 starts the music during Build, so the first tap turns it off and the second
		// turns it back on.
		Tap ("MusicBtn");
		Assert.False (Get ("bgSound").GetComponent<AudioSource> ().isPlaying);
		Assert.Contains ("MusicBtn: trigger Off", Printed);
		Tap ("MusicBtn");
		Assert.True (Get ("bgSound").GetComponent<AudioSource> ().isPlaying);
		Assert.Contains ("MusicBtn: trigger On", Printed);
	}

	[Fact]
	public void BackKeyShowsTheRateUsDialog () {
		Start (1);
		Back ();
		Assert.True (Shown ("RateUsDialogue"));
	}

	[Fact]
	public void RateUsTapSavesTheAnswerOpensTheStoreAndQuits () {
		Start (1);
		Back ();
		// Levels filled the dialog's first GameObject field with buttons, which the tap reveals as
		// the dialog hides.
		Tap ("RateUsDialogue");
		Assert.False (Shown ("RateUsDialogue"));
		Assert.True (Shown ("buttons"));
		Assert.Equal (1, PlayerPrefs.GetInt (AppController.Dialogue));
		Assert.Contains ("generateGAEvent(UX, touch, RateUsDialogue, null)", AndroidJavaObject.calls);
		Assert.Contains ("OpenURL market://details?id=com.example.petwash", Printed);
		// One tap is expected to store answer 1 under AppController.Dialogue, send the touch
		// event, open the store link and quit.
		Assert.True (Engine.quit);
	}

	[Fact]
	public void AdMobRequestsAtStartStaysAndLoadsAgainAfterAClosedAd () {
		Start (1);
		Assert.Contains ("HandleAdLoaded event received.", Printed);
		GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		Assert.Contains ("HandleInterstitialClosed event received", Printed);
		// The two loaded messages are the request made at start and the new request after the
		// interstitial closes.
		Assert.Equal (2, Count ("HandleInterstitialLoaded event received."));
	}

	[Fact]
	public void MenuShowsChartboostOnceWhenARoundAskedForIt () {
		Start (1);
		Frame ();
		// The flag is raised only after a first frame, and the menu is then loaded twice. A single
		// show in the count means showing consumes the flag, and AdMob must not open instead.
		AppController.chartBoostMainMenu = true;
		Load (1);
		Load (1);
		Assert.Equal (1, Count ("Chartboost: showInterstitial Main Menu"));
		Assert.DoesNotContain ("HandleInterstitialOpened", Printed);
	}

	[Fact]
	public void WashCachesTheGameLoopEndAd () {
		Start (2);
		Frame ();
		// Level 2 caches the game-loop-end ad within one frame, ready for the next menu.
		Assert.True (Chartboost.hasInterstitial (CBLocation.GameLoopEnd));
	}

	[Fact]
	public void RoundEndSavesTheLevelLockAndATapClearsTheRound () {
		// levelNoPlaying is set before level 5 builds, so the round-end value 3 is what reaches
		// LevelLock.
		AppController.levelNoPlaying = 3;
		Start (5);
		Assert.Equal (3, PlayerPrefs.GetInt (AppController.LevelLock));
		AppController.test = AppController.jhaagCount = 13;
		AppController.isLastScene = AppController.germs2 = AppController.nail4 = true;
		// The home button carries sceneNum 1 from Levels. Tapping it must zero the counters, clear
		// the flags and raise chartBoostMainMenu for the menu.
		Tap ("home");
		Assert.True (AppController.chartBoostMainMenu);
		Assert.Equal (0, AppController.test + AppController.jhaagCount);
		Assert.False (AppController.isLastScene || AppController.germs2 || AppController.nail4);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SoapShowsEachPatchAndOnlyThirteenBringTheArrow () {
		Start (2);
		// The arrow must stay hidden before each of the thirteen patches and appear only after the
		// thirteenth.
		for (int i = 1; i <= 13; i++) {
			Assert.False (Shown ("nextArrow"));
			Move ("soap", "foam" + i);
			Send ("SoapListner", "MessageReceived");
			Assert.True (Shown ("foam" + i));
		}
		Assert.True (Shown ("nextArrow"));
	}

	[Fact]
	public void ShowerClearsThePiecesAndOnlyThirteenShowNextAndDrops () {
		Start (2);
		for (int i = 1; i <= 13; i++)
			Get ("foam" + i).SetActive (true);
		for (int i = 1; i <= 13; i++) {
			Assert.False (Shown ("next") || Shown ("drops"));
			Move ("shower", "foam" + i);
			Send ("shower", "MessageReceived");
			Assert.True (Shown ("bubbles"));
			Assert.False (Shown ("foam" + i));
			// MessageReceived shows bubbles and hides the foam under the shower, while
			// MessageReceived2 hides bubbles again.
			Send ("shower", "MessageReceived2");
			Assert.False (Shown ("bubbles"));
		}
		Assert.True (Shown ("next") && Shown ("drops"));
	}

	[Fact]
	public void ShowerFollowsTheDragAndGoesHomeOnRelease () {
		Start (2);
		Vector3 home = At ("shower");
		Touch (TouchPhase.Began, home);
		Frame ();
		Touch (TouchPhase.Moved, At ("target"));
		Frame ();
		Assert.True (Shown ("target") && Shown ("bubbles"));
		// During the drag the shower's x follows the touch; on release it returns exactly to its
		// grid slot.
		Assert.Equal (At ("target").x, At ("shower").x);
		Touch (TouchPhase.Ended, At ("target"));
		Frame ();
		Assert.Equal (home, At ("shower"));
		Assert.False (Shown ("bubbles"));
	}

	[Fact]
	public void TeethBrushesTiltAndOnlyAllThreePatchesShowNext () {
		Start (3);
		Touch (TouchPhase.Began, At ("brush"));
		Send ("TeethListner", "MessageReceived");
		Assert.Contains ("playSound(0, False)", AndroidJavaObject.calls);
		Assert.Equal (100.2f, Angle ("brush"));
		Send ("TeethListner", "MessageReceived2");
		Assert.Equal (50f, Angle ("brush"));
		Assert.Equal (50f, Angle ("brush2"));
		Move ("brush", "patch1");
		Move ("brush2", "patch2");
		Send ("TeethListner", "MessageReceived");
		// Each message adds 0.008 to a patch that Patch made with alpha 0. After 126 messages
		// patch1 reaches about 1.008, yet next stays hidden until patch3 also gets 125.
		Assert.Equal (0.008f, Alpha ("patch1"));
		for (int i = 0; i < 125; i++)
			Send ("TeethListner", "MessageReceived");
		Assert.False (Shown ("next"));
		Move ("brush", "patch3");
		for (int i = 0; i < 125; i++)
			Send ("TeethListner", "MessageReceived");
		Assert.True (Shown ("next"));
		Assert.False (Shown ("patch1") || Shown ("patch2") || Shown ("patch3"));
		Assert.True (Get ("shine").GetComponent<Animator> ().GetBool ("play"));
	}

	[Fact]
	public void BrushingAddsPointEightAlphaUntilAboveOne () {
		Start (3);
		Move ("brush3", "patch4");
		Send ("brush3", "MessageReceived");
		// 0.8 is added from alpha 0. The second message gives 1.6, above one, so the third adds
		// nothing and 1.6 remains.
		Assert.Equal (0.8f, Alpha ("patch4"));
		Send ("brush3", "MessageReceived");
		Send ("brush3", "MessageReceived");
		Assert.Equal (1.6f, Alpha ("patch4"));
	}

	[Fact]
	public void BrushTiltsOnPressAndRelease () {
		Start (3);
		Send ("brush3", "MessageReceived");
		// Press tilts the brush to 45 degrees and release to 100.2.
		Assert.Equal (45f, Angle ("brush3"));
		Send ("brush3", "MessageReceived2");
		Assert.Equal (100.2f, Angle ("brush3"));
	}

	[Fact]
	public void ToolCarriesTheBoneToTheTrayAndReleaseSendsItHome () {
		Start (4);
		Vector3 home = At ("bone");
		Animator tray = Get ("tray").GetComponent<Animator> ();
		Move ("tool", "bone");
		// Touching the bone with the tool brings the tray in and hides the broken bone. Dropping
		// it on the tray hides the bone, and release sends it back to its start.
		Send ("fittinBone", "MessageReceived");
		Assert.True (tray.GetBool ("in"));
		Assert.False (Shown ("brokenBone"));
		Move ("tool", "tray");
		Send ("fittinBone", "MessageReceived");
		Assert.False (Shown ("bone"));
		Move ("tool2", "plaster");
		Send ("fittinBone", "MessageReceived");
		Assert.Contains ("plaster: trigger p", Printed);
		Assert.False (Shown ("setBone"));
		Send ("fittinBone", "MessageReceived2");
		Assert.Equal (home, At ("bone"));
		Assert.True (tray.GetBool ("out") && !tray.GetBool ("in"));
	}

	[Fact]
	public void XrayTapPlaysAndTheAnimationEventsSwapTheView () {
		Start (4);
		// The tap plays sound and triggers Play, while On and Xraystrt are sent as the animation's
		// events would.
		Tap ("XrayStart");
		Assert.True (Get ("XrayStart").GetComponent<AudioSource> ().isPlaying);
		Assert.Contains ("XrayStart: trigger Play", Printed);
		Assert.False (Shown ("hand"));
		Send ("XrayStart", "On");
		Assert.True (Shown ("xrayView"));
		Assert.False (Shown ("picture") || Shown ("color") || Shown ("bar"));
		Send ("XrayStart", "Xraystrt");
		Assert.True (Shown ("startButton"));
	}
}
