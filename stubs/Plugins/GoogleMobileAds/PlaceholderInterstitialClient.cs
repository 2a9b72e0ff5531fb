// Stand-in for the Google Mobile Ads plug-in's native interstitial client (the part that talks to
// the ad SDK). There is no ad server: loading makes a blank placeholder ad ready at once; a loaded
// ad is shown once (counted) and is no longer loaded after; showing an ad that is not loaded does
// nothing.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	internal class PlaceholderInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		private bool loaded;

		public string AdUnitId { get; private set; }
		public int ShowCount { get; private set; }

		public void CreateInterstitialAd(string adUnitId)
		{
			AdUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Debug.Log("Interstitial " + AdUnitId + ": placeholder ad loaded");
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			if (!loaded)
			{
				return;
			}
			loaded = false;
			ShowCount++;
			Debug.Log("Interstitial " + AdUnitId + ": placeholder ad shown");
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}
	}
}
