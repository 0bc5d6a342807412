// Stand-in for the Google Mobile Ads plug-in (namespace GoogleMobileAds.Api): no ad service is
// reached. A load succeeds at once and raises AdLoaded, unless a test has set Ad.failure; a shown
// interstitial is closed by the user at once.
using System;

namespace GoogleMobileAds.Api {

	public enum AdPosition { Bottom }

	public class AdSize {
		public static AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	/// <summary>
	/// What the banner and the interstitial share: their events and LoadAd.
	/// </summary>
	public class Ad {
		public static string failure;
		protected bool loaded;
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public void LoadAd (AdRequest request) {
			loaded = failure == null;
			if (loaded)
				AdLoaded?.Invoke (this, EventArgs.Empty);
			else
				AdFailedToLoad?.Invoke (this, new AdFailedToLoadEventArgs { Message = failure });
		}

		protected void OpenAndClose () {
			AdOpened?.Invoke (this, EventArgs.Empty);
			AdClosing?.Invoke (this, EventArgs.Empty);
			AdClosed?.Invoke (this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad {
		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
		}
	}

	public class InterstitialAd : Ad {
		public InterstitialAd (string adUnitId) {
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			loaded = false;
			OpenAndClose ();
		}
	}
}
