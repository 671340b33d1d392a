namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the ad's position on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ad appears at the top.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Ad appears at the bottom.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Ad appears in the top left corner. This value was introduced in
        /// version 3.3.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Ad appears in the top right corner. This value was introduced in
        /// version 3.3.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Ad appears in the bottom left corner. This value was introduced in
        /// version 3.3.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Ad appears in the bottom right corner. This value was introduced in
        /// version 3.3.
        /// </summary>
        BottomRight = 5
    }
}
