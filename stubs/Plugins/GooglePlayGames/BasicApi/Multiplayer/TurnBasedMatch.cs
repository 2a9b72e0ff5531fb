// Stand-in for the Google Play Games plug-in's TurnBasedMatch (a turn-based multiplayer match). The
// game only names the type in a delegate (MatchDelegate); it is never created.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class TurnBasedMatch
	{
	}
}
