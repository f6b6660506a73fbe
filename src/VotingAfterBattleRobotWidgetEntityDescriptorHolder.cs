using Svelto.ECS;

/// <summary>
/// Put on a robot widget of the after-battle pedestal: the root builds it from
/// VotingAfterBattleRobotWidgetEntityDescriptor, with the object's implementors, under the object's
/// instance id.
/// </summary>
internal sealed class VotingAfterBattleRobotWidgetEntityDescriptorHolder : GenericEntityDescriptorHolder<VotingAfterBattleRobotWidgetEntityDescriptor>
{
}
