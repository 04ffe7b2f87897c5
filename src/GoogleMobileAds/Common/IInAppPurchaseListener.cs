using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// IInAppPurchaseListener defines the interface for handling any
    /// (http://developer.android.com/google/play/billing/api.html) calls that must be sent to
    /// the managed code layer. The Google Mobile Ads SDK calls these methods in response to in app purchase
    /// messages.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Handles the pass along of the finished purchase from the BroadcastReceiver to the
        /// C#/Unity layer.
        /// </summary>
        /// <param name="result">Result containing the data about an In App Purchase.</param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Method to decide if an In App Purchase is allowed to occur via the click on
        /// an native In App Interstitial. If purchase will occur, will return true to allow for transaction to proceed.
        /// Internal to the SDK for use of this feature.
        /// </summary>
        /// <returns><c>true</c> if this instance is valid purchase the specified sku; otherwise, <c>false</c>.</returns>
        /// <param name="sku">Sku.</param>
        bool FireIsValidPurchase(string sku);
    }
}
