using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Metadata representing a saved game.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        /// Returns whether the saved game is open or not
        /// </summary>
        /// <value><c>true</c> if this saved game is open; otherwise, <c>false</c>.</value>
        bool IsOpen { get; }

        /// <summary>
        /// Returns the filename of the saved game
        /// </summary>
        /// <value>The filename.</value>
        string Filename { get; }

        /// <summary>
        /// Returns the description of the saved game
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Returns the image url for the saved game
        /// </summary>
        /// <value>The cover image URL.</value>
        string CoverImageURL { get; }

        /// <summary>
        /// Returns the total amount of time the game has been played.
        /// </summary>
        /// <value>The total time played.</value>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        /// Returns the last time this instance was updated.
        /// </summary>
        /// <value>The last modified timestamp.</value>
        DateTime LastModifiedTimestamp { get; }
    }
}
