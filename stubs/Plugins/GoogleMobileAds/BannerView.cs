// Stand-in for the Google Mobile Ads plug-in's BannerView: hands every call to a banner client
// (src's IGoogleMobileAdsBannerClient). There is no ad server: the client's load makes a blank
// placeholder ad ready; Show and Hide set whether it is visible (a new banner is visible, as the
// SDK shows banners by default). AdUnitId, Size, Position, IsLoaded and IsVisible let the host
// observe it.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		private readonly PlaceholderBannerClient client = new PlaceholderBannerClient();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			Client.CreateBannerView(adUnitId, adSize, position);
		}

		private IGoogleMobileAdsBannerClient Client
		{
			get { return client; }
		}

		public string AdUnitId
		{
			get { return client.AdUnitId; }
		}

		public AdSize Size
		{
			get { return client.Size; }
		}

		public AdPosition Position
		{
			get { return client.Position; }
		}

		public bool IsLoaded
		{
			get { return client.IsLoaded; }
		}

		public bool IsVisible
		{
			get { return client.IsVisible; }
		}

		public void LoadAd(AdRequest request)
		{
			Client.LoadAd(request);
		}

		public void Show()
		{
			Client.ShowBannerView();
		}

		public void Hide()
		{
			Client.HideBannerView();
		}
	}
}
