namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Defines the interface to interact with interstitial ad objects. Unity platforms must create
    /// concrete implementations of this interface which bridge calls to per-OS implementations.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an InterstitialAd object.
        /// </summary>
        /// <param name="adUnitId">The Ad Unit ID for this ad.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad with the specified <see cref="GoogleMobileAds.Api.AdRequest"/>.
        /// </summary>
        /// <param name="request">Ad Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if the Interstitial has been loaded already.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows an Interstitial on the screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the Interstitial, releasing the resources it uses.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Configures Google Mobile Ads SDK with the callback to handle any In App Purchase
        /// that occur from ad activation. This API is currently only supported on the
        /// Android and Android-Unity platforms.
        /// </summary>
        /// <param name="listener">Listener to handle In App Purchase messages.</param>
        /// <param name="androidPublicKey">Public key associated with Google Play In App Purchase
        /// services.</param>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
