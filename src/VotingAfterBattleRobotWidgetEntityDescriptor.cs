using Svelto.ECS;

/// <summary>
/// The entity of a robot widget of the after-battle pedestal, as the vote engine reads it.
/// </summary>
internal sealed class VotingAfterBattleRobotWidgetEntityDescriptor : GenericEntityDescriptor<VotingAfterBattleRobotWidgetEntityView>
{
}
