namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// States of the quest.
    /// </summary>
    public enum QuestState
    {
        /// <summary>
        /// A quest is upcoming, i.e. not yet open for players to accept it.
        /// </summary>
        Upcoming = 1, /* QuestState.upcoming */

        /// <summary>
        /// A quest has been opened, so it is available for acceptance.
        /// </summary>
        Open = 2,

        /// <summary>
        /// A quest has been accepted by a player and is ongoing.
        /// </summary>
        Accepted = 3,

        /// <summary>
        /// A quest is completed, no matter if this means reaching the end date while an
        /// accepted milestone quest or if reaching the quest milestone, in all modes.
        /// </summary>
        Completed = 4,

        /// <summary>
        /// A quest has expired, i.e., not been completed and the current time has passed
        /// the end time of the quest.
        /// </summary>
        Expired = 5,

        /// <summary>
        /// A quest has failed, i.e., has an end time (is non-milestone) and a milestone has
        /// expired while not having been completed.
        /// </summary>
        Failed = 6,
    }
}
