using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines the interface for external MobileAds implementations.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the mobile ads SDK
        /// </summary>
        void Initialize(string appId);

        /// <summary>
        /// Set the 0 - 1 Scale Audio Volume. Use 1.0f for full volume (default) and
        /// 0 for Silence
        /// </summary>         
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Mute (Force all Volume to zero) for whole application independent
        /// of system volume.
        /// </summary> 

		void SetApplicationMuted (bool muted);
    }
}
