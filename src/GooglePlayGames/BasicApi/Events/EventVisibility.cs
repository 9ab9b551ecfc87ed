namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    ///     Visibility state for events. used in a Filter.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Event is not displayed to the user.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Event is displayed to the user.
        /// </summary>
        Revealed = 2
    }
}
