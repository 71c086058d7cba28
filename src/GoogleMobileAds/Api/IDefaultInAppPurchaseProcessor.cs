namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A class implementing this interface will be invoked when purchases complete or when clients
    /// check to see if a purchase is valid.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// This method will be invoked any time there's a completed purchase in an app. Once
        /// processing is complete, call <see cref="IInAppPurchaseResult.FinishPurchase"/>.
        /// </summary>
        /// <param name="result">The result of this purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// This method will be invoked when Google Mobile Ads clients ask if a purchase is valid.
        /// 
        /// This method will be invoked each time a Google Mobile Ads rich media ad asks if a given
        /// purchase is valid. If you return true the ad will be displayed. If you return false, the
        /// ad will not be displayed.
        /// </summary>
        /// <param name="sku">The product ID of the product being inquired about.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Returns a Base64-encoded RSA public key of the form [modulus],[exponent].
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
