namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Customize the gender
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender. Uses the device default when requesting ads.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female gender
        /// </summary>
        Female = 2
    }
}
