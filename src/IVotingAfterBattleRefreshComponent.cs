/// <summary>
/// Redraws the after-battle vote window.
/// </summary>
internal interface IVotingAfterBattleRefreshComponent
{
    void Refresh();
}
