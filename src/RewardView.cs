/*
 * Entity view whose only field holds a RewardData value.
 */
using Svelto.ECS;

internal sealed class RewardView : EntityView
{
	public RewardData Reward;
}
