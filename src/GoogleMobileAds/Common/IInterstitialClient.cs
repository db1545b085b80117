using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Unlike the banner, an interstitial takes no size or position at creation. IsLoaded is the
    /// check that ShowInterstitial expects to have passed before it is called.
    /// </summary>
    public interface IInterstitialClient
    {
        // Raised when an ad is loaded into the interstitial.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the interstitial.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when the ad is estimated to have finished opening a simple
        // overlay. Example: AdMob full screen modal.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is estimated to have closed the overlay.
        // Example: When the user's flow returns to the application after tapping
        // on an ad the UnityClient estimates the ad has closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad leave the application.
        //
        // Note: The method does not guarantee the ad caused the application to leave.
        // Example: When an ad opens a new app such as Google Play, this method is
        // invoked when the user is taken out of the current app. However, it does not
        // know that the user has tapped on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Returns true if the ad has been loaded.
        bool IsLoaded();

        // Shows the ad overlaying current content in your app. This should only be
        // called after an interstitial loads.
        void ShowInterstitial();

        // Destroys the ad, freeing any resources it was consuming. This should be
        // called when the ad is permanently removed from view.
        void DestroyInterstitial();
    }
}
