using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // The callback to interact with the ICustomNativeTemplateAdClient when a
    // Custom Native Template Ad is displayed.
    internal interface ICustomNativeTemplateClient
    {
        // Gets the template ID for this type of Custom Native Template Ad.
        string GetTemplateId();

        // Returns a byte array corresponding to the image for the asset.
        byte[] GetImageByteArray(string key);

        // Gets the list of available asset names.
        List<string> GetAvailableAssetNames();

        // Returns the string corresponding to the asset with the specified key.
        string GetText(string key);

        // Simulates a click on the specified asset.
        void PerformClick(string assetName);

        // Records an impression on the ad.
        void RecordImpression();
    }
}
