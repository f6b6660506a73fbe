/// <summary>
/// Post-battle voting window state: confirm and active change events, victory flag, ended animation
/// count, pedestal size.
/// </summary>
public interface IVotingAfterBattleMainWindowComponent
{
    Svelto.ECS.DispatchOnChange<bool> confirmButtonPressed { get; }
    Svelto.ECS.DispatchOnChange<bool> active { get; }
    Svelto.ECS.DispatchOnSet<bool> victory { get; }
    Svelto.ECS.DispatchOnSet<int> numWidgetShowAnimationsEnded { get; }
    int numPlayersOnPedestal { set; }
}
