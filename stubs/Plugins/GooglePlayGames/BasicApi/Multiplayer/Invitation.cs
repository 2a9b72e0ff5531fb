// Stand-in for the Google Play Games plug-in's Invitation (a multiplayer invitation). The game only
// names the type in a delegate (InvitationReceivedDelegate); it is never created.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}
