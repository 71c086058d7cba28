namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a type of native ad. This value is only present for ads returned from
    /// AdMob mediation.
    /// </summary>
    public enum NativeAdType 
    {
        /// <summary>
        /// Ads built in Google's custom native format.
        /// </summary>
        CustomTemplate,
    }
}
