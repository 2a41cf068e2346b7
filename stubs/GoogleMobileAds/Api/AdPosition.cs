// Stands in for the Google Mobile Ads plug-in: its AdPosition enum, which the interfaces in
// src/GoogleMobileAds name but never use.
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
	}
}
