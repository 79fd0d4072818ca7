using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    // Helper class representing Gender.
    public enum Gender
    {
        /// <summary>
        /// No explicit values, so Unknown is zero and the default.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
