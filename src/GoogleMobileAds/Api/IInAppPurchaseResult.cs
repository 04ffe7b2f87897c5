namespace GoogleMobileAds.Api
{
    ///<summary>
    /// This object contains data on the status of In App Purchase call back to be given to the
    /// IInAppPurchaseHandler. It can be queried to find out the results of an In App Purchase
    /// activation.
    ///</summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Call the purchase results to acknowledge that the transaction is complete on consume
        /// the In App Purchase. When that is complete, the activity will be cleaned up and finished.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Returns the ID of the in app product purchased.
        /// </summary>
        string ProductId { get; }
    }
}
