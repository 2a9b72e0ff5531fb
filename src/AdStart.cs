/*
 * Creates one interstitial ad at start, keeps it in a static field for ADFull to show, and begins
 * loading it.
 */
using UnityEngine;

using GoogleMobileAds.Api;

public class AdStart : MonoBehaviour {

    public static InterstitialAd interstitial;
	
	//=====================================================
	void Start () {
		interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
}
