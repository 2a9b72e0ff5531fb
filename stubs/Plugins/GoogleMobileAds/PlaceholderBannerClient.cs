// Stand-in for the Google Mobile Ads plug-in's native banner client (the part that talks to the
// ad SDK). There is no ad server: loading makes a blank placeholder ad ready at once; showing and
// hiding set whether the banner is visible; destroying removes the ad.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	internal class PlaceholderBannerClient : IGoogleMobileAdsBannerClient
	{
		public string AdUnitId { get; private set; }
		public AdSize Size { get; private set; }
		public AdPosition Position { get; private set; }
		public bool IsLoaded { get; private set; }
		public bool IsVisible { get; private set; }

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			AdUnitId = adUnitId;
			Size = adSize;
			Position = position;
			IsVisible = true;
		}

		public void LoadAd(AdRequest request)
		{
			IsLoaded = true;
			Debug.Log("Banner " + AdUnitId + ": placeholder ad loaded");
		}

		public void ShowBannerView()
		{
			IsVisible = true;
		}

		public void HideBannerView()
		{
			IsVisible = false;
		}

		public void DestroyBannerView()
		{
			IsLoaded = false;
			IsVisible = false;
		}
	}
}
