using System;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        // Occurs when an ad request failed.
        event EventHandler<Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a  custom native ad loads.
        event EventHandler<Api.CustomNativeEventArgs>
            OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Returns nothing; the result is reported through the two events above.
        /// </summary>
        void LoadAd(Api.AdRequest request);
    }
}
