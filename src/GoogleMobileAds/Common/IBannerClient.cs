using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Banner lifecycle: create the view with one of the two overloads, load an ad, then show or
    /// hide it as needed. DestroyBannerView ends it. The first overload places the view with a
    /// preset AdPosition; the second takes pixel coordinates.
    /// </summary>
    public interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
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

        // Creates a BannerView with the specified AdSize at the specified position.
        // Call LoadAd() to fetch and load the ad in the banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a BannerView with the specified AdSize with its top-left corner at the
        // specified x and y position. Call LoadAd() to fetch and load the ad in the banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads and displays an ad in the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner ad on the UI if it is hidden.
        void ShowBannerView();

        // Hides the banner ad on the UI if it is shown.
        void HideBannerView();

        // Destroys the banner view, freeing any resources it was consuming.
        // This should be called when the banner view is permanently removed from view.
        void DestroyBannerView();
    }
}
