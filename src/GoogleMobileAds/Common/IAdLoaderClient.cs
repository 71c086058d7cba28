namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Raised when a load request fails.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom native template ad loads.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads the ad with the specified request.
        /// </summary>
        /// <param name="request">Represents a Google ad request.</param>
        void LoadAd(AdRequest request);
    }
}
