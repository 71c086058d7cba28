namespace GoogleMobileAds.Api
{
    /// <summary>
    /// <para>The device's gender.</para>
    /// 
    /// <para>Used for <code>AdRequest</code>.</para>
    /// <see cref="GoogleMobileAds.Api.AdRequest"/>
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Members use default numbering, so reordering them changes their integer values.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
