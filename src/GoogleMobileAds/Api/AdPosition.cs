namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the desired screen location of a new <c>BannerView</c>.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the ad at the top of the screen, centered horizontally.
        /// </summary>
        Top,

        /// <summary>
        /// Positions the ad at the bottom of the screen, centered horizontally.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions the ad in the top-left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions the ad in the top-right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions the ad in the bottom-left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions the ad in the bottom-right corner of the screen.
        /// </summary>
        BottomRight
    }
}
