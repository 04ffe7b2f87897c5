namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Adopters of this interface are in charge of handling the completion of In App Purchase
    /// (http://developer.android.com/google/play/billing/api.html) .
    /// If an application plans to support In App Purchase, they must declare an object in C#
    /// that adopts IInAppPurchaseHandler and pass it in to the GoogleMobileAds Api via
    /// Mobile Ads.RegisterInAppPurchaseHandler. This API is currently only supported on the
    /// Android and Android-Unity platforms.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Handles the pass along of the finished purchase from the BroadcastReceiver to the
        /// C#/Unity layer.
        /// </summary>
        /// <param name="result">Result.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// In App Purchase supports validating purchases for server side transaction processing.
        /// When a purchase intent is triggered by a click, a Google Mobile Ads SDK native
        /// interstitial will ask the app if the sku for the product is valid before moving forward
        /// with an in app purchase transaction. If the developer wishes to use In App Purchase
        /// for any purchase, return true from the function, otherwise return false.
        /// </summary>
        /// <returns>True if this activation should go through and false if this is a noop.</returns>
        /// <param name="sku">Sku to validate.</param>
        bool IsValidPurchase(string sku);
        
        /// <summary>
        /// App developers must implement this property to specify the public key associated
        /// with their app's Google Play account for In App Purchases.
        /// </summary>
        /// <value>The Base-64 encoded public key for the Google Play account for this app.</value>
        string AndroidPublicKey { get; }
    }
}
