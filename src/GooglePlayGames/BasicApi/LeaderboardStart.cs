namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Determines where the search for the player's leaderboard record should begin.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Search for the player's record should begin at the first record of the
        /// leaderboard.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Search for the player's record should begin at that player's score (the results
        /// are centered on that player).
        /// </summary>
        PlayerCentered = 2,
        }
}
