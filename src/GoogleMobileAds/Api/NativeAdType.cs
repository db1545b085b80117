namespace GoogleMobileAds.Api
{
    // Lists the types of Native Ads formats supported.
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only member, so it is also the default value, 0.
        /// </summary>
        CustomTemplate,
    }
}
