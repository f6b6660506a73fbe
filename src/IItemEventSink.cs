/// <summary>
/// Handles updates carrying a BattleEndState, and removal or cancel for an IStyleTarget.
/// </summary>
interface IItemEventSink
{
    void HandleUpdate(BattleEndState state);
    void HandleRemoval(IStyleTarget target);
    void HandleCancel(IStyleTarget target);
}
