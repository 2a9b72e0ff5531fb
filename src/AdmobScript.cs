using UnityEngine;

using GoogleMobileAds.Api;

// Example script showing how to invoke the Google Mobile Ads Unity plugin.
public class AdmobScript : MonoBehaviour {
	
	public static BannerView bannerView;

	//=====================================================
	void Start () {
		bannerView = new BannerView(
			"ca-app-pub-0000000000000000/1111111111", AdSize.SmartBanner, AdPosition.Top);
		
        AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
		// The banner is hidden right after the load request and stays off screen until Show is
		// called on bannerView.
		bannerView.Hide();
	}
}
