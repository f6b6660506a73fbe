using Svelto.ECS;

/// <summary>
/// The entity of a vote button of the after-battle screen, as the vote engine reads it.
/// </summary>
internal sealed class VotingAfterBattleRobotVoteEntityDescriptor : GenericEntityDescriptor<VotingAfterBattleRobotVoteEntityView>
{
}
