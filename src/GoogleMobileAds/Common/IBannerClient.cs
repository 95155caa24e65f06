using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interface for receiving ad life cycle notifications.
    internal interface IBannerClient
    {
        // Occurs when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad opened an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when the ad overlay is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the user is about to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, Api.AdSize adSize, AdPosition position);

        // Creates a banner view at the specified position.
        void CreateBannerView(string adUnitId, Api.AdSize adSize, int x, int y);

        // Loads a banner ad.
        void LoadAd(AdRequest request);

        // Shows a banner ad.
        void ShowBannerView();

        // Hides a banner ad.
        void HideBannerView();

        // Destroys a banner ad.
        void DestroyBannerView();
    }
}
