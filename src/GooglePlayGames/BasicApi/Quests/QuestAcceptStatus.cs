namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// The result status from trying to accept a quest.
    /// </summary>
    public enum QuestAcceptStatus
    {
        Success = 0, /* QuestAcceptStatus.success */
        BadInput = 1, /* QuestAcceptStatus.badInput */
        InternalError = 2, /* QuestAcceptStatus.internalError */
        NotAuthorized = 3, /* QuestAcceptStatus.notAuthorized */
        /// <summary>
        /// Timeout is the only code documented as worth retrying. The other nonzero codes are
        /// failures.
        /// </summary>
        Timeout = 4, /* The accept operation timed out. You should try it again. */
        QuestNoLongerAvailable = 5,

        QuestNotStarted = 6, /* The quest has not yet started. */
    }
}
