namespace GoogleMobileAds.Common
{
    /// <summary>
    /// IAdListener defines the interface for ad lifecycle notifications. The Google Mobile Ads SDK
    /// calls these methods in response to ad events. Unity clients should never call these methods.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad request has successfully loaded an ad.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed to load. If the request received a network response,
        /// the error message uniquely identifies the response.
        /// </summary>
        /// <param name="message">The error message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an Activity has been launched as a result of the user tapping the ad.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an Activity created by the Google Mobile Ads SDK is closing, returning
        /// the users focus to your application.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an Activity created by the Google Mobile Ads SDK has fully closed and lifecycle
        /// events such as Activity.onPause() are expected to resume.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad action has caused the user to leave the application, for example, to go to
        /// the Google Play Store.
        /// </summary>
        void FireAdLeftApplication();
    }
}
