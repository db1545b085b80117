using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines an interface that provides the ability to load custom native templates.
    // This is not meant to be implemented by the publisher.
    public interface IAdLoaderClient
    {
        // Raised when an ad is loaded using the custom native template.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Raised when an ad fails to load using the custom native template.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Starts loading an ad using the loader's parameters and the specified ad request.
        void LoadAd(AdRequest request);
    }
}
