// Stand-in for the Google Mobile Ads plug-in's AdRequest: what a load asks the ad server for. There
// is no ad server, so a request carries nothing; the game only builds a default one.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		private AdRequest()
		{
		}

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
