using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform client for one loaded custom native template ad; its assets are looked up by string
    /// key or asset name.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Gets the template ID for this instance.
        string GetTemplateId();

        // Gets the image for the given key as a byte array.
        byte[] GetImageByteArray(string key);

        // Gets a list of names of the assets available for the given native ad.
        List<string> GetAvailableAssetNames();

        // Gets the text for the given key
        string GetText(string key);

        // Perform click on a given custom template asset.
        void PerformClick(string assetName);

        // Records an impression for the launched custom native ad.
        void RecordImpression();
    }
}
