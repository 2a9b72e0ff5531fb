using UnityEngine;
namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Defines banner positions supported by the Google mobile ads plugin
	/// .
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// The banner will be at the top of the screen, centered horizontally.
		/// </summary>
		Top,

		/// <summary>
		/// The banner will be at the bottom of the screen, centered horizontally.
		/// </summary>
		Bottom
	}

	/// <summary>
	/// Defines gender for user targeting. 
	/// .
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// The numbers are explicit, so each gender keeps its value even if members are reordered.
		/// </summary>
		Unknown=0,
		Male=1,
		Female=2
	};

}
