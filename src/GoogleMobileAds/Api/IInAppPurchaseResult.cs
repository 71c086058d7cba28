namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Use in app purchases after they complete to request that Google Mobile Ads deliver
    /// rich media ads for the purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product associated with this purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// This method triggers any in app purchases callback. Once
        /// processing is complete, call <see cref="FinishPurchase"/>.
        /// </summary>
        void FinishPurchase();
    }
}
