/*
 * Initialization outcomes numbered from zero: Success, VersionUpdateRequired, InternalError.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
	public enum InitializationStatus
	{
		Success,
		VersionUpdateRequired,
		InternalError
	}
}
