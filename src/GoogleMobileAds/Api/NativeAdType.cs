namespace GoogleMobileAds.Api
{
    // Native template ad styles.
    public enum NativeAdType
    {
        // A custom template ad.
        CustomTemplate
    }
}
