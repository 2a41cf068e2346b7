using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is the platform backend for one interstitial. The expected order is create, load, wait
    /// for OnAdLoaded or check IsLoaded, show, and then destroy. Events report the ad's life from
    /// load through opening and closing. A click that sends the user elsewhere raises
    /// OnAdLeavingApplication.
    /// </summary>
    public interface IInterstitialClient
    {
        // GUI Events

        /// <summary>
        /// Called when an ad request has successfully loaded.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Called when an ad request failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when the ad is displayed.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Called when the interstitial ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Called when the ad click caused the user to leave the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Methods

        /// <summary>
        /// Creates an interstitial ad.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Checks to see if the interstitial ad is loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Presents the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys an interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
