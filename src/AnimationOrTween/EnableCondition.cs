/*
 * Three enable options numbered from zero: DoNothing, EnableThenPlay, IgnoreDisabledState.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState
	}
}
