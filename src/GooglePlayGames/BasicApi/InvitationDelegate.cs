using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Callback for receiving real time invitations.
    /// </summary>
    /// <param name="invitation">Represents the details of the invitation.  </param>
    /// <param name="shouldAutoAccept"> indicates that the game should accept the invitation and
    /// try to join the match without any user interaction.  This should only be true when the
    /// player has elected to accept a game from the notification area </param>
    public delegate void InvitationReceivedDelegate(Invitation invitation,
                                                    bool shouldAutoAccept);
}
