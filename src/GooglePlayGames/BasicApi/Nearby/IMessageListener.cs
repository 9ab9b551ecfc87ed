namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Interface messages that is passed to PayloadCallback.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when a payload has been successfully transferred from a remote endpoint.
        /// </summary>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Called when a remote endpoint disconnects from local endpoint.
        /// </summary>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
