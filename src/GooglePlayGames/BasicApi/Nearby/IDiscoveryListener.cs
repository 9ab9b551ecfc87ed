namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Found events give full details, but lost events give only the id, so keep the details keyed
    /// by endpoint id.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Called by <see cref="INearbyConnectionClient"/> when a nearby remote
        /// endpoint is discovered.
        /// </summary>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called by <see cref="INearbyConnectionClient"/> when a nearby remote
        /// endpoint is lost.
        /// </summary>
        void OnEndpointLost(string lostEndpointId);
    }
}
