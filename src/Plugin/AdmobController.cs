using GoogleMobileAds.Api;
using UnityEngine;

namespace Plugin
{
    /// <summary>
    /// Lives across scenes and keeps one interstitial requested, so that it can be shown at once.
    /// </summary>
    public class AdmobController : MonoBehaviour
    {
        public static AdmobController instance;
        [SerializeField] private string m_InterstitialId;
        private InterstitialAd m_Interstitial;

        private void Awake()
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
            RequestInterstitial();
        }

        private void RequestInterstitial()
        {
            m_Interstitial = new InterstitialAd(m_InterstitialId);
            m_Interstitial.LoadAd(new AdRequest.Builder().Build());
        }

        /// <summary>
        /// Shows the interstitial when it has loaded, then requests the next one.
        /// </summary>
        public void showInterstitial()
        {
            if (m_Interstitial.IsLoaded())
            {
                m_Interstitial.Show();
                RequestInterstitial();
            }
        }
    }
}
