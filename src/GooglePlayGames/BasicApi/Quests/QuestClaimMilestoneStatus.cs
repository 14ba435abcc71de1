/*
 * Milestone claim outcomes: Success is 0, and six failure codes follow.
 */
namespace GooglePlayGames.BasicApi.Quests
{
	public enum QuestClaimMilestoneStatus
	{
		Success,
		BadInput,
		InternalError,
		NotAuthorized,
		Timeout,
		MilestoneAlreadyClaimed,
		MilestoneClaimFailed
	}
}
