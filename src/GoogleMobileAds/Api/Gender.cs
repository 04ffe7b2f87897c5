namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender values.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so it is the default for an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
