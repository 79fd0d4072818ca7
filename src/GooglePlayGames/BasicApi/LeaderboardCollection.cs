namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard collection.  Used to dicriminate query results and
    /// indicate whether scores came from social or public sources.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Starts at 1, so a zero default names no collection.
        /// </summary>
        Public = 1,
        Social = 2,
    }
}
