namespace GoogleMobileAds.Api
{
    // This enum enumerates all supported values for the gender of the targeted audience of an
    // AdRequest.
    public enum Gender
    {
        /// <summary>
        /// Values are fixed explicitly so they stay stable.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
