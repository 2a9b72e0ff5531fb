using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Callback function to indicate invitation has been received by the
    /// games client.
    /// </summary>
    /// <param name="invitation">Invitation.</param>
    /// <param name="shouldAutoAccept">if set to <c>true</c> you should auto accept.</param>
    public delegate void InvitationReceivedDelegate(Invitation invitation,
            bool shouldAutoAccept);
}
