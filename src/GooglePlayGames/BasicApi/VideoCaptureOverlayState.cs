namespace GooglePlayGames.BasicApi
{
    using System;

    /// <summary>
    /// The state of the overlay Display.  The overlay is a UI rendered
    /// by the Google Play Games Services app.
    /// </summary>
    [Flags]
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// The unknown state - this should not be passed to GooglePlayGames.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The overlay has been shown.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Recording activity has started.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Recording activity has stopped.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// The overlay has been dismissed.
        /// </summary>
        Dismissed = 4
    }
}
