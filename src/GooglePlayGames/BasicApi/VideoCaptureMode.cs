namespace GooglePlayGames.BasicApi
{
    using System;

    /// <summary>
    /// Defines the Video capture mode.
    /// </summary>
    [Flags]
    public enum VideoCaptureMode
    {
        /// <summary>
        /// The unknown mode.  Used to indicate an error (not supported or uninitialized) state.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The file capture mode.  Used to indicate that replay buffering is on and the next segment
        /// of video is going to be stored in the user's library as configured.
        /// </summary>
        File = 0,

        /// <summary>
        /// The stream capture mode.  Used to indicate that replay buffering is on and the next segment
        /// of video is being streamed to the destination specified in the capture settings (on your Play Games
        /// Services project).
        /// </summary>
        Stream
    }
}
