namespace GoogleMobileAds.Api
{
    /// Represents the position for your Ad View on the screen.
    public enum AdPosition
    {
        /// Place your Ad View on the top of the screen.
        Top,
        /// Place your Ad View on the bottom of the screen. This is the default.
        Bottom,
    }
}
