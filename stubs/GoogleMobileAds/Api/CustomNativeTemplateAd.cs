// Stands in for the Google Mobile Ads plug-in: an empty shell of its CustomNativeTemplateAd type, which the
// interfaces in src/GoogleMobileAds name but never use.
namespace GoogleMobileAds.Api
{
	public class CustomNativeTemplateAd
	{
	}
}
