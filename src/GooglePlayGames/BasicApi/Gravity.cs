namespace GooglePlayGames.BasicApi
{
    using System;

    /// <summary>
    /// Defines how popup windows will be aligned on Android.
    /// </summary>
    [Flags]
    public enum Gravity
    {
        /// <summary>
        /// The top.
        /// </summary>
        TOP = 0x30,

        /// <summary>
        /// The bottom.
        /// </summary>
        BOTTOM = 0x50,

        /// <summary>
        /// The left.
        /// </summary>
        LEFT = 0x03,

        /// <summary>
        /// The right.
        /// </summary>
        RIGHT = 0x05,

        /// <summary>
        /// The center herizontal.
        /// </summary>
        CENTER_HORIZONTAL = 0x01
    }
}
