namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Status of the claim operation.
    /// </summary>
    public enum QuestClaimMilestoneStatus
    {
        /// <summary>
        /// The claim operation succeeded.
        /// </summary>
        Success = 0, /* QuestUpdateStatus.success */

        /// <summary>
        /// The claim operation failed because the input was invalid.
        /// </summary>
        BadInput = 1, /* QuestUpdateStatus.badInput */

        /// <summary>
        /// The claim operation failed because of an internal error in the library.
        /// </summary>
        InternalError = 2, /* QuestUpdateStatus.internalError */

        /// <summary>
        /// The user has not opt-in for quests in-game.
        /// </summary>
        NotAuthorized = 3, /* QuestUpdateStatus.notAuthorized */

        /// <summary>
        /// The claim operation failed because of a timeout. You should try it again.
        /// </summary>
        Timeout = 4,

        /// <summary>
        /// The milestone cannot be claimed because it has already been claimed.
        /// </summary>
        MilestoneAlreadyClaimed = 5,

        /// <summary>
        /// Codes 0 to 4 match QuestAcceptStatus by name and value. Codes 5 and 6 belong only to
        /// milestone claims.
        /// </summary>
        MilestoneClaimFailed = 6,
    }
}
