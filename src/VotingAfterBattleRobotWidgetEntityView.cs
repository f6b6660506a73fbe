using Svelto.ECS;

/// <summary>
/// The entity view of a robot widget standing on the after-battle pedestal.
/// </summary>
internal sealed class VotingAfterBattleRobotWidgetEntityView : EntityView
{
    public IVotingAfterBattleRobotWidgetComponent robotWidgetComponent;
}
