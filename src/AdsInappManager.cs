using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdsInappManager : MonoBehaviour {

	public string interstitialAdUnitId;
	public string moreAppsURL;
	public string rateUsURL;
	public string privacyPolicyURL;

	IInterstitialClient interstitial;

	// Use this for initialization
	void Start () {
		interstitial = new InterstitialClient ();
		interstitial.CreateInterstitialAd (interstitialAdUnitId);
		// A shown ad is used up, so the next one is loaded as soon as it closes.
		interstitial.OnAdClosed += (sender, args) => interstitial.LoadAd (new AdRequest ());
		interstitial.LoadAd (new AdRequest ());
	}

	public void showInterstitialAd(){
		if (interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
		}
	}

	public void showMoreApps(){
		Application.OpenURL (moreAppsURL);
	}

	public void showRateUs(){
		Application.OpenURL (rateUsURL);
	}

	public void ShowPrivacyPolicy(){
		Application.OpenURL (privacyPolicyURL);
	}
}
