using Svelto.ECS;

/// <summary>
/// Put on a vote button of the after-battle screen: the root builds it from
/// VotingAfterBattleRobotVoteEntityDescriptor, with the object's implementors, under the object's
/// instance id.
/// </summary>
internal sealed class VotingAfterBattleRobotVoteEntityDescriptorHolder : GenericEntityDescriptorHolder<VotingAfterBattleRobotVoteEntityDescriptor>
{
}
