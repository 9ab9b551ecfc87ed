namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Provides the conflict resolution api for consumers who are opening a data source
    /// using manual conflict resolution.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Resolves the conflict with the matching <see cref="ISavedGameMetadata"/> provided.
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
