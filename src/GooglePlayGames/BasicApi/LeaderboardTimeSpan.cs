namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Which time span of the timestamp.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// In day time.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// In Weekly.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// In all time.
        /// </summary>
        AllTime = 3,
        }
}
