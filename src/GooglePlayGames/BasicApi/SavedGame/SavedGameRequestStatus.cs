namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Represents statuses relevant to saved game requests.
    /// </summary>
    public enum SavedGameRequestStatus
    {
        /// <summary>
        /// The last operation requested was successful
        /// </summary>
        Success = 1,

        /// <summary>
        /// The last operation requested timed out
        /// </summary>
        TimeoutError = -1,

        /// <summary>
        /// An internal error has occurred.  This isn't likely recoverable using
        /// the same callsite inputs.
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// An authentication error occurred. Consumers should ensure that the play games
        /// client is signed in and can talk to the play games games services servers.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// The inputs to the last request were bad.  Consumers should check their call sites
        /// to ensure that they're calling with valid parameters (e.g. non-null filenames).
        /// </summary>
        BadInputError = -4
    }
}
