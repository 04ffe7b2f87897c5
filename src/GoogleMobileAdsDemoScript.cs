/*
 * Start builds a bottom banner and an interstitial from the two unit-id strings and loads each at
 * once; the other two methods act on those objects, so they rely on Start having run first.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The ads on "Ads": a banner and an interstitial, requested at start.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static bool adscheck;
	public string bannerUnitId;
	public string interstitialUnitId;
	public BannerView bannerView;
	public InterstitialAd interstitial;

	void Start () {
		bannerView = new BannerView (bannerUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
		interstitial = new InterstitialAd (interstitialUnitId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowIntersialGoogle () {
		if (interstitial.IsLoaded ())
			interstitial.Show ();
	}

	public void HideBannerAds () {
		bannerView.Hide ();
	}
}
