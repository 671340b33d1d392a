namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Listener interface for dispatching common ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad has been successfully loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad fails to load.
        /// </summary>
        /// <param name="message">Message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when the ad is displayed full-screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when the ad will be closed.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the user is about to return to the application after closing
        /// an ad.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when the application will go background due to user click
        /// </summary>
        void FireAdLeftApplication();
    }
}
