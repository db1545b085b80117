namespace GoogleMobileAds.Api
{
    // The positions that can be specified for an ad view on the screen.
    public enum AdPosition
    {
        /// <summary>
        /// Values are implicit, from Top 0 to Center 6, so inserting a position renumbers every
        /// later one.
        /// </summary>
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center
    }
}
