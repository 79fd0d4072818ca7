namespace GoogleMobileAds.Api
{
    // Types of native ads that can be requested.
    public enum NativeAdType
    {
        /// <summary>
        /// The only member and held at zero, so the default is CustomTemplate.
        /// </summary>
        CustomTemplate = 0
    }
}
