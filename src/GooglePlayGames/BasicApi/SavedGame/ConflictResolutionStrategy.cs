namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Represents how a conflict should be resolved when using automatic conflict resolution
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// When using automatic conflict resolution, the strategy to use is to select
        /// the saved game that has the longest played time
        /// </summary>
        UseLongestPlaytime = 0,

        /// <summary>
        /// When using automatic conflict resolution, the strategy to use is to select
        /// the saved game that was provided at OpenWithAutomaticConflictResolution/OpenWithManualConflictResolution
        /// time.  Using original conflict resolution can easily result in lost
        /// data.
        /// </summary>
        UseOriginal = 1,

        /// <summary>
        /// When using automatic conflict resolution, the strategy to use is to select
        /// the saved game that corresponds to the current saved game on the server.
        /// </summary>
        UseUnmerged = 2
    }
}
