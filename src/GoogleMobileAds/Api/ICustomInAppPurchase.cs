namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the id of this purchased product.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the application's resolution of this purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
