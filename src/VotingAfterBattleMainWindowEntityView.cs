using Svelto.ECS;

/// <summary>
/// The entity view of the main window of the after-battle vote.
/// </summary>
internal sealed class VotingAfterBattleMainWindowEntityView : EntityView
{
    public IVotingAfterBattleMainWindowComponent mainWindowComponent;
    public IVotingAfterBattleRefreshComponent refreshComponent;
}
