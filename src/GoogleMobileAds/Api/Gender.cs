using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Contains a set of genders supported by the Mobile Ads SDK.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so an unset gender reads as Unknown.
        /// </summary>
        Unknown,
        Male,
        Female,
    };
}
