namespace GoogleMobileAds.Common
{
    using System;

    using GoogleMobileAds.Api;

    internal interface IBannerClient
    {
        /// <summary>
        /// Raised when a banner finishes loading.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when a banner load request fails.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when the ad opens.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when the opened ad closes.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when interacting with the ad leaves the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates an instance of a BannerView.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Ad view position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads the ad with the specified request.
        /// </summary>
        /// <param name="request">Represents a Google ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the ad.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the ad.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the ad.
        /// </summary>
        void DestroyBannerView();
    }
}
