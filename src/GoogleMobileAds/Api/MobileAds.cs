/*
 * A static entry point that forwards Initialize to a client created once, by reflection, through a
 * factory's public static MobileAdsInstance method.
 */
using GoogleMobileAds.Common;
using System;
using System.Reflection;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        private static readonly IMobileAdsClient client = GetMobileAdsClient();

        private static IMobileAdsClient GetMobileAdsClient()
        {
            // The type is found by name in Assembly-CSharp, and a null lookup makes the static
            // initializer throw.
            var admanagerFactoryType = Type.GetType("GoogleMobileAds.GoogleMobileAdsClientFactory,Assembly-CSharp");
            MethodInfo method = admanagerFactoryType.GetMethod(
        "MobileAdsInstance", BindingFlags.Static | BindingFlags.Public);
            return (IMobileAdsClient)method.Invoke(null, null);
        }

        public static void Initialize(string appId)
        {
            client.Initialize(appId);
        }
    }
}
