using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // The callback to receive AdLoader callbacks from Unity.
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Raised when LoadAd fails; the arguments carry the failure details.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom native template ad finishes loading.
        /// </summary>
        event EventHandler<CustomNativeEventArgs>
        OnCustomNativeTemplateAdLoaded;

        // Loads a new ad.
        void LoadAd(AdRequest request);
    }
}
