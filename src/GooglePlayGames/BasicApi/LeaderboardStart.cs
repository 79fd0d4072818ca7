namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard timespan.  Used to discriminate query results and
    /// validate query surface area.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Load by score starting from the top.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Load by score starting from the player.
        /// </summary>
        PlayerCentered = 2,
    }
}
