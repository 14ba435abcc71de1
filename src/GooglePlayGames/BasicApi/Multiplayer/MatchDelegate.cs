/*
 * Handler signature that takes a TurnBasedMatch and a flag to auto-launch it.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
