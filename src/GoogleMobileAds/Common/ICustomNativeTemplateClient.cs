using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Callers must tell null from empty in GetImageByteArray: null means the key is absent, and an
    /// empty array means it exists but isn't an image. GetText returns null for assets that aren't
    /// strings, so check before use.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the templateId of the current ad.
        /// </summary>
        ///<returns> The templateId of the CustomNativeTemplateAd. </returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the asset for the specified key as a byte array.
        /// </summary>
        ///<remarks> Will return an empty array if the key exists but is not an
        /// image. Will return null if they key does not exist in the ad.</remarks>
        ///<returns> The image asset for the the specified key as a byte array. </returns>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the list of all available asset keys
        /// </summary>
        /// <returns> The list of all available asset keys. </returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Retrieves the text asset for the specified key.
        /// Returns null if the asset corresponding to the key is not a string.
        /// </summary>
        ///<returns> The text asset for the specified key as a string. </returns>
        string GetText(string key);

        /// <summary>
        /// Used to report that a click occurred in the CustomNativeTemplateAd.
        /// </summary>
        /// <param name="assetName"> The identifier for the type of asset being
        /// clicked. </param>
        void PerformClick(string assetName);

        /// <summary>
        /// Used to record that an impression occurred in the CustomNativeTemplateAd.
        /// </summary>
        void RecordImpression();
    }
}
