namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// The various return codes for GoogleLuna client API operations (e.g.
    /// {@code init()}) Can also be returned by {@code
    /// IProximityStateListener.onEndpointsUpdated .}
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Only 0 means success. Values 1 and 2 are failure codes.
        /// </summary>
        Success = 0, /* LunaInitializationStatus.success */
        VersionUpdateRequired = 1, /* LunaInitializationStatus.versionUpdateRequired */
        InternalError = 2, /* LunaInitializationStatus.internalError */
    }
}
