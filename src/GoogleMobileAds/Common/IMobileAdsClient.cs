namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Initializes the ads SDK once with the application identifier.
    /// </summary>
    public interface IMobileAdsClient
    {

        /// <summary>
        /// Initializes the Google Mobile Ads SDK.
        /// </summary>
        void Initialize(string appId);
    }
}
