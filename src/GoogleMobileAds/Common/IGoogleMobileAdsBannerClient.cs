namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Defines the interface to interact with banner ad objects. Unity platforms must create concrete
    /// implementations of this interface which bridge calls to per-OS implementations.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a BannerView object with the specified ad unit ID, ad size, and ad position.
        /// </summary>
        /// <param name="adUnitId">The Ad Unit ID for this ad.</param>
        /// <param name="adSize">The size of the ad.</param>
        /// <param name="position">The position for the ad on the screen.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad with the specified <see cref="GoogleMobileAds.Api.AdRequest"/>.
        /// </summary>
        /// <param name="request">Ad Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the BannerView on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the BannerView from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the BannerView, releasing the resources it uses.
        /// </summary>
        void DestroyBannerView();
    }
}
