// Stand-in for the Chartboost ad SDK (namespace ChartboostSDK): no ad service is reached. It keeps
// which locations have an interstitial cached, and prints the ads that it shows.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {

	public static class CBLocation {
		public const string MainMenu = "Main Menu";
		public const string GameLoopEnd = "Game Loop End";
	}

	public static class Chartboost {
		// The frame in which each location asked for an ad; the ad is there from the next frame on.
		internal static Dictionary<string, int> cached = new Dictionary<string, int> ();

		public static void cacheInterstitial (string location) {
			if (!cached.ContainsKey (location))
				cached [location] = Engine.frame;
		}

		public static bool hasInterstitial (string location) {
			int asked;
			return cached.TryGetValue (location, out asked) && asked < Engine.frame;
		}

		/// <summary>
		/// Shows the cached ad and uses it up.
		/// </summary>
		public static void showInterstitial (string location) {
			Console.WriteLine ("Chartboost: showInterstitial " + location);
			cached.Remove (location);
		}
	}
}
