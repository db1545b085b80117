using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Defines an interface for custom native templates to provide their own
    // implementation of CustomNativeTemplateClient.
    public interface ICustomNativeTemplateClient
    {
        // Returns the identifier that's associated with the ad instance.
        string GetTemplateId();

        // Returns the image of the specified key as a byte array.
        byte[] GetImageByteArray(string key);

        // Returns the list of all available asset names in the ad.
        List<string> GetAvailableAssetNames();

        // Returns the text value of the asset.
        string GetText(string key);

        // Triggers the click action on this ad.
        void PerformClick(string assetName);

        // Call this when a native ad impression has occurred.
        //
        // Note: If you are not loading ad through CustomNativeTemplate class, you need to call
        // this when you have determined an ad view is displayed to the user.
        void RecordImpression();
    }
}
