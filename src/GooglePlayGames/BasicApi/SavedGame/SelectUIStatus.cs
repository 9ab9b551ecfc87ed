using System.Linq;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Represents statuses from the saved game selection UI.
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>The user successfully selected a saved game.  This is the only status guaranteeing
        /// that the passed in ISavedGameMetadata is valid.
        /// </summary>
        SavedGameSelected = 1,

        /// <summary>The user closed the UI.  This could either be by hitting the back button
        /// or clicking the back button in the UI.  There will be no ISavedGameMetadata passed
        /// and consumers should ensure that the ISavedGameMetadata parameter is checked
        /// for null before being used.
        /// </summary>
        UserClosedUI = 2,

        /// <summary>An internal error has occurred.  This isn't likely recoverable using
        /// the same callsite inputs.  If this error is returned, consumers should ensure
        /// that the ISavedGameMetadata parameter is checked for null before being used.
        /// </summary>
        InternalError = -1,

        /// <summary>The operation timed out.</summary>
        TimeoutError = -2,

        /// <summary>An authentication error occurred. Consumers should ensure that the play games
        /// client is signed in and can talk to the play games services services.
        /// If this error is returned, consumers should ensure
        /// that the ISavedGameMetadata parameter is checked for null before being used.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>The inputs to the last request were bad.  Consumers should check their call sites
        /// to ensure that they're calling with valid parameters (e.g. non-null filenames).
        /// If this error is returned, consumers should ensure
        /// that the ISavedGameMetadata parameter is checked for null before being used.
        /// </summary>
        BadInputError = -4
    }
}
