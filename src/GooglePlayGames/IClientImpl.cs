using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using System;

namespace GooglePlayGames
{
    /// <summary>
    /// This is basically a dependency injection layer.
    /// 
    /// This is needed because we need different implementations
    /// on iOS and Android for some operations (e.g. access token fetching).
    /// 
    /// THIS MUST BE BINARY COMPATIBLE WITH
    /// https://github.com/playgameservices/play-games-plugin-for-unity
    /// UNLESS YOU KNOW WHAT YOU'RE DOING AND HAVE FIGURED OUT
    /// A BETTER STRATEGY FOR DEALING WITH THE PROTOTYPES IN THE PLUGIN LANDING.
    /// </summary>
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient(string playerId, bool reset);

        /// <summary>
        /// The stats arrive through the callback together with a CommonStatusCodes value.
        /// apiClientPtr is a native handle passed as an IntPtr.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr,
                            Action<CommonStatusCodes, PlayerStats> callback);
    }
}
