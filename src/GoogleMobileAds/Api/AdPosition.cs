namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The positions where a banner ad may be placed on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Members use default numbering, so reordering them changes their integer values.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
