namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A callback that is called upon manual conflict resolution.
    /// </summary>
    /// <param name="resolver">The conflict resolver to call with the chosen
    /// <see cref="ISavedGameMetadata"/>.</param>
    /// <param name="original">The <see cref="ISavedGameMetadata"/>
    /// used when opening the <see cref="ISavedGameClient"/>.</param>
    /// <param name="originalData">The data provided with the <paramref name="original"/>.</param>
    /// <param name="unmerged">The <see cref="ISavedGameMetadata"/> that corresponds to the current
    ///  state on the server.</param>
    /// <param name="unmergedData">The data provided with the <paramref name="unmerged"/>.</param>
    public delegate void ConflictCallback(IConflictResolver resolver,
                                          ISavedGameMetadata original,
                                          byte[] originalData,
                                          ISavedGameMetadata unmerged,
                                          byte[] unmergedData);
}
