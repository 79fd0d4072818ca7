namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Enum indicating where load requests should data from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Request should first check the cache, then later perform a network request if more recent results
        /// are desirable.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Request should force a fetch of new data from the server.  Does not indicate it will not use disk
        /// for temporary storage.
        /// </summary>
        ReadNetworkOnly,
    }
}
