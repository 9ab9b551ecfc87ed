using Com.Google.Android.Gms.Common.Api;
namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        /// <summary>
	    /// Return the player stats for the currently signed in user.
	    /// </summary>
	    /// <param name="arg_GoogleApiClient_1">
	    /// The Google API client.
	    /// </param>
	    /// <param name="arg_bool_2">
	    /// If set to <c>true</c> arg_bool_2.
	    /// </param>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(
            GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}

    /// <summary>
    /// Result of loadPlayerStats. Because it is a Result, it also carries the Status of the load.
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : Result
    {
        PlayerStats getPlayerStats();
    }
}
