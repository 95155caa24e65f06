/*
 * Declares the contract for a native express ad view: create it at a preset AdPosition or an x,y
 * point, load it with an AdRequest, then show, hide or destroy it, while five events report
 * loading, failure, opening, closing and leaving the app.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateNativeExpressAdView(string adUnitId, Api.AdSize adSize,
                                       AdPosition position);

        void CreateNativeExpressAdView(string adUnitId, Api.AdSize adSize, int x,
                                       int y);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
