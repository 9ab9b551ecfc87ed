using System.Linq;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The explicit values keep 0 as the default, so an unset DataSource reads the cache first.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Use cached data, and if there is no cached data, refresh from the
        /// network.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Fetch the data from the network.
        /// </summary>
        ReadNetworkOnly = 1,
    }
}
