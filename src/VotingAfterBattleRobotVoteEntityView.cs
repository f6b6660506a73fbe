using Svelto.ECS;

/// <summary>
/// The entity view of a vote button shown after a battle.
/// </summary>
internal sealed class VotingAfterBattleRobotVoteEntityView : EntityView
{
    public IVotingAfterBattleRobotVoteComponent robotVoteComponent;
}
