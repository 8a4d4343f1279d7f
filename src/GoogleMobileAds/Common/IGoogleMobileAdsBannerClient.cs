namespace GoogleMobileAds.Common
{
    using UnityEngine;
    using GoogleMobileAds.Api;

    /// <summary>
    /// This interface provides the methods for the BannerView object.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {

        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier (get it by login to Admob account).</param>
        /// <param name="adSize">The size of the Ad Banner.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an advertisement.
        /// </summary>
        /// <param name="request">AdRequest contains info about the current device (i.e. birthday, gender, keywords).</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();
        
        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();
 
        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
