namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Callback for match related events.
    /// </summary>
    /// <param name="match">the represents the match that this event is about</param>
    /// <param name="shouldAutoLaunch">indicates that the match should be started automatically
    /// like when a player chooses a match from the notification area</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
