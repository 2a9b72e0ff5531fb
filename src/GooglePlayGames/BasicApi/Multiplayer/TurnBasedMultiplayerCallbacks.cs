namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Callback function invoked when a match has been received or modified.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
