namespace GoogleMobileAds.Common
{
    using UnityEngine;
    using GoogleMobileAds.Api;

    /// <summary>
    /// This interface provides the methods for the Interstitial ad object.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the inter stitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an advertisement.
        /// </summary>
        /// <param name="request">AdRequest contains info about the current device (i.e. birthday, gender, keywords).</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether advertisements has been loaded.
        /// </summary>
        /// <returns><c>true</c> if the ad is loaded; otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
