namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Indicates how to resolve the purchase request.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase request was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The application product id is invalid.
        /// </summary>
        InvalidProduct
    }
}
