namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// <para>A custom native ad carries native assets defined and specified by an external ad
    /// network.</para>
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the identifier of this ad format's template.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Returns the AssetNames for images that are available for use.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the image associated with the key.
        /// </summary>
        /// <param name="key">The name of the asset to get.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns a string associated with the key.
        /// </summary>
        /// <param name="key">The name of the asset to get.</param>
        string GetText(string key);

        /// <summary>
        /// Performs a click action on the native ad asset specified with the given assetName.
        /// </summary>
        /// <param name="assetName">Name of the asset.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records that this native ad has been shown to the user.
        /// </summary>
        void RecordImpression();
    }
}
