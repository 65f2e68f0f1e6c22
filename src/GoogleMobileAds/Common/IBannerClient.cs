using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // The callback to receive banner events from Unity.
    internal interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when the ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when the ad opens.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view on the page.
        void CreateBannerView(string adUnitId, AdSize adSize,
            AdPosition position);

        // Loads a new ad.
        void LoadAd(AdRequest request);

        // Show the banner view.
        void ShowBannerView();

        // Hide the banner view.
        void HideBannerView();

        // Destroy the banner view and release any resources it holds.
        void DestroyBannerView();
    }
}
