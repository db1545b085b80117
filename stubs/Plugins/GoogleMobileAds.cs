// Stand-in for the Google Mobile Ads SDK types that the vendored interfaces in src/GoogleMobileAds name: plain types; no ad is shown.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
