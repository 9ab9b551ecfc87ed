namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// States of milestones in Quests.
    /// </summary>
    public enum MilestoneState
    {
        /// <summary>
        /// The milestone has not yet been started. This is the initial state for all quests.
        /// </summary>
        NotStarted = 1,

        /// <summary>
        /// The milestone has been started, yet not completed yet (this mostly applies to event based milestones).
        /// </summary>
        NotCompleted = 2,

        /// <summary>
        /// A milestone has been finished, yet has not been claimed & flagged as consumed yet.
        /// </summary>
        CompletedNotClaimed = 3,

        /// <summary>
        /// A player has validly claimed the quest, which means it is consumed server side (you
        /// should not award the player again if they already are in this state).
        /// </summary>
        Claimed = 4
    }
}
