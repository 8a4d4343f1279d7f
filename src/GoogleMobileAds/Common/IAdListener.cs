namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Provides hooks for Ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// Called when an ad is received successfully.
        void FireAdLoaded();
        
        /// Called when an ad request failed.
        void FireAdFailedToLoad(string message);
        
        /// Called when when an ad request opened an overlay that covers the screen.
        void FireAdOpened();
        
        /// <summary>
        /// Called when when the user is about to return to the application after clicking on an ad.
        /// </summary>
        void FireAdClosing();
        
        /// <summary>
        /// Called when when the user has returned to the application after clicking on an ad.
        /// </summary>
        void FireAdClosed();
        
        /// <summary>
        /// Called when an ad click caused the user to leave the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
