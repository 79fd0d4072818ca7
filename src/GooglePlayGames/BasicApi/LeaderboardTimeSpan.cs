namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard timespan.  Used to discriminate query results and
    /// validate query surface area.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Starts at 1, so zero, the default, is not a valid timespan.
        /// </summary>
        Daily = 1,
        Weekly = 2,
        AllTime = 3
    }
}
