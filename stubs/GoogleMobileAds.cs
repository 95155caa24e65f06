// Stand-in for the AdMob Unity SDK (GoogleMobileAds.Api), which cannot be had here: there is no ad server,
// so a requested ad counts as loaded and Show writes one line. The other types are the ones that the SDK
// interfaces in src/GoogleMobileAds name.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class InterstitialAd
    {
        private readonly string m_AdUnitId;
        private bool m_IsLoaded;

        public InterstitialAd(string adUnitId)
        {
            m_AdUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => m_IsLoaded = true;
        public bool IsLoaded() => m_IsLoaded;
        public void Show() => Console.WriteLine("interstitial ad shown: " + m_AdUnitId);
    }
}
