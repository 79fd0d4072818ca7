namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.Native;
    using GooglePlayGames.Native.PInvoke;

    /// <summary>
    /// Interface used to represent which implementation is being used as the
    /// communication conduit with the native Play Games services.
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// GetPlayerStats and SetGravityForPopups take a raw IntPtr API client, so callers must
        /// pass a live native handle. Stats arrive through the callback with a status code rather
        /// than as a return value.
        /// </summary>
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        /// <summary>
        /// Creates the token client.
        /// </summary>
        /// <returns>The token client.</returns>
        /// <param name="reset">If set to <c>true</c> reset.</param>
        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// Gets the player stats.
        /// </summary>
        /// <param name="apiClientPtr">API client.</param>
        /// <param name="callback">Callback.</param>
        void GetPlayerStats(
            IntPtr apiClientPtr,
            Action<CommonStatusCodes, PlayerStats> callback);

        /// <summary>
        /// Sets the gravity that popups will appear on
        /// </summary>
        /// <param name="gravity">Gravity.</param>
        void SetGravityForPopups(IntPtr apiClient, BasicApi.Gravity gravity);
    }
}
