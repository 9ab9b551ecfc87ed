using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// High level saved games API.
    /// </summary>
    public interface ISavedGameClient
    {
        /// <summary>
        /// Opens a saved game based on a filename and uses a callback to handle any conflicts.
        /// Other cross process conflicts resolved with the play games saved game service will not
        /// invoke the callback provided, rather the data source will have already been updated
        /// to the latest value before being opened.
        /// </summary>
        /// <param name="filename">Filename of the saved game being opened.</param>
        /// <param name="source">Source from which the saved game is read.</param>
        /// <param name="resolutionStrategy">The conflict resolution strategy used
        /// if there is a detected conflict.</param>
        /// <param name="callback">This callback will be invoked upon saved game being open.</param>
        void OpenWithAutomaticConflictResolution(string filename,
                                                 DataSource source,
                                                 ConflictResolutionStrategy resolutionStrategy,
                                                 System.Action<SavedGameRequestStatus,
                                                     ISavedGameMetadata>
                                                     callback);

        /// <summary>
        /// Opens a snapshot by filename and uses the provided callback to handle manual
        /// conflict resolution. Conflicts raised by the play games servers while
        /// saving this game will invoke the provided callback rather than silently
        /// resolving conflicts.
        /// </summary>
        /// <param name="filename">Filename of the saved game to open.</param>
        /// <param name="source">Source from where the saved game is read.</param>
        /// <param name="prefetchDataOnConflict">If set to <c>true</c>
        /// prefetch data on conflict.  If this is set to false, the
        /// data from both the local and remote conflicting snapshots will not
        /// be pulled into memory and will instead result in null values being
        /// provided to the conflict callback.</param>
        /// <param name="conflictCallback">The callback that will be invoked on conflict.
        /// </param>
        /// <param name="completedCallback">This callback will be invoked upon completion.</param>
        void OpenWithManualConflictResolution(string filename,
                                              DataSource source,
                                              bool prefetchDataOnConflict,
                                              ConflictCallback conflictCallback,
                                              System.Action<
                                                  SavedGameRequestStatus,
                                                  ISavedGameMetadata>
                                                  completedCallback);

        /// <summary>
        /// Reads the binary data of a saved game snapshot after the saved game
        /// has been opened.
        /// </summary>
        /// <param name="metadata">Metadata describing the saved game.</param>
        /// <param name="completedCallback">Completed callback, which will be called after loading
        /// has been finished.  Consumers
        /// will get the AsynchOperationStatus indicating if loading was successful,
        /// along with a byte[] containing the data.</param>
        void ReadBinaryData(ISavedGameMetadata metadata,
                            System.Action<SavedGameRequestStatus, byte[]> completedCallback);

        /// <summary>
        /// Shows the games provided interface for users to select a saved game.
        /// </summary>
        /// <param name="uiTitle">Title that will be displayed on the saved game UI.</param>
        /// <param name="maxDisplayedSavedGames">Max number of saved games to show in the UI.</param>
        /// <param name="showCreateSaveUI">True if the UI should include a button to create a
        /// new saved game.</param>
        /// <param name="showDeleteSaveUI">True if the UI should include a button to delete an
        /// existing saved game.</param>
        /// <param name="callback">Callback that will be invoked when the UI is dismissed.
        /// </param>
        void ShowSelectSavedGameUI(string uiTitle,
                                   uint maxDisplayedSavedGames,
                                   bool showCreateSaveUI,
                                   bool showDeleteSaveUI,
                                   System.Action<SelectUIStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Commits the update an an open saved game snapshot.
        /// </summary>
        /// <param name="metadata">Metadata describing the open snapshot.</param>
        /// <param name="updateForMetadata">The updated metadata
        /// containing the changes since the saved game was opened.</param>
        /// <param name="updatedBinaryData">Updated binary data for the snapshot.</param>
        /// <param name="callback">Callback that will be invoked with the results.</param>
        void CommitUpdate(ISavedGameMetadata metadata,
                          SavedGameMetadataUpdate updateForMetadata,
                          byte[] updatedBinaryData,
                          System.Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Fetches all saved games stored locally and/or remotely.
        /// </summary>
        /// <param name="source">Source the games will be fetched from.</param>
        /// <param name="callback">Callback that will be invoked on load.</param>
        void FetchAllSavedGames(DataSource source,
                                System.Action<SavedGameRequestStatus, List<ISavedGameMetadata>>
                                callback);

        /// <summary>
        /// Deletes the saved game locally.
        /// </summary>
        /// <param name="metadata">Metadata of the saved game to delete.</param>
        void Delete(ISavedGameMetadata metadata);
    }
}
