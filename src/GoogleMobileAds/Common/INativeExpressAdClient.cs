using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Defines an interface for native express ad clients
    // to provide their own implementation of NativeExpressAdView.
    public interface INativeExpressAdClient
    {
        // Raised when an ad is loaded into the native express ad view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the native express ad view.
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
        // know that user has tapped on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the native express ad view using the specified adSize at the specified position.
        // Call LoadAd() to fetch and load the ad in the native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates the native express ad view using the specified adSize with its top-left
        // corner at the specified x and y position. Call LoadAd() to fetch and
        // load the ad in the native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads and displays an ad in the native express ad view.
        void LoadAd(AdRequest request);

        // Shows the native express ad view on the UI if it is hidden.
        void ShowNativeExpressAdView();

        // Hides the native express ad view on the UI if it is shown.
        void HideNativeExpressAdView();

        // Destroys the native express ad view, freeing any resources it was consuming.
        // This should be called when the native express ad view is permanently removed
        // from view.
        void DestroyNativeExpressAdView();
    }
}
