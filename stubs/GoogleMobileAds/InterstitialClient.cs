// Stand-in of the ad network (an ad service, not rebuilt): every ad request fills at once, and
// showing an interstitial prints it, then closes it.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class InterstitialClient : IInterstitialClient
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		string adUnitId;
		bool loaded;

		public void CreateInterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public bool IsLoaded () {
			return loaded;
		}

		// A shown ad is used up.
		public void ShowInterstitial () {
			loaded = false;
			Console.WriteLine ("interstitial " + adUnitId + " shown");
			OnAdOpening?.Invoke (this, EventArgs.Empty);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}

		public void DestroyInterstitial () {
			loaded = false;
		}
	}
}
