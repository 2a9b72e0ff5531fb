// Stand-in for the Google Mobile Ads plug-in's AdSize: the size of a banner. The game only uses
// SmartBanner (full screen width, height chosen by the device).
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

		private readonly string name;

		private AdSize(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
