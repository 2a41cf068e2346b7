// Stands in for the Google Mobile Ads plug-in: the client factory that src/GoogleMobileAds/Api/MobileAds.cs
// looks up by name in Assembly-CSharp. Its client shows no ads; it only records the calls.
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
	public class GoogleMobileAdsClientFactory
	{
		public static IMobileAdsClient MobileAdsInstance()
		{
			return new MobileAdsClient();
		}
	}

	public class MobileAdsClient : IMobileAdsClient
	{
		// The application ids passed to Initialize, in call order.
		public static readonly List<string> Initialized = new List<string>();

		public void Initialize(string appId)
		{
			Initialized.Add(appId);
		}
	}
}
