// Stand-in for the Google Mobile Ads plug-in's InterstitialAd: hands every call to an interstitial
// client (src's IGoogleMobileAdsInterstitialClient). There is no ad server: the client's load makes
// a blank placeholder ad ready; Show shows it once (counted in ShowCount) and it is no longer
// loaded after. AdUnitId and ShowCount let the host observe it.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		private readonly PlaceholderInterstitialClient client = new PlaceholderInterstitialClient();

		public InterstitialAd(string adUnitId)
		{
			Client.CreateInterstitialAd(adUnitId);
		}

		private IGoogleMobileAdsInterstitialClient Client
		{
			get { return client; }
		}

		public string AdUnitId
		{
			get { return client.AdUnitId; }
		}

		public int ShowCount
		{
			get { return client.ShowCount; }
		}

		public void LoadAd(AdRequest request)
		{
			Client.LoadAd(request);
		}

		public bool IsLoaded()
		{
			return Client.IsLoaded();
		}

		public void Show()
		{
			Client.ShowInterstitial();
		}
	}
}
