namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Which leaderboard entries should be included in results.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// All player scores.
        /// </summary>
        Public = 1,

        /// <summary>
        /// All social player (in the player's circles) scores only.
        /// </summary>
        Social = 2,
        }
}
