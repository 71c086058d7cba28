namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A class implementing this interface will be invoked when an in app purchase is executed
    /// in an <see cref="InAppPurchaseAdapter"/>. Each product ID in a registered
    /// <see cref="InAppPurchaseAdapter"/> will invoke the <see cref="ProcessInAppPurchase"/> method
    /// if an in app purchase was requested.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a Google Mobile Ads purchase request. If the purchase is successful, record
        /// the purchase using ICustomInAppPurchase.RecordResolution() with
        /// PurchaseResolutionType.Success.
        /// </summary>
        /// <param name="purchase">The purchase request to process.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
