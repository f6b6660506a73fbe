using Svelto.ECS;
using UnityEngine;

/// <summary>
/// On the after-battle vote window: its confirm button, whether it is active, the battle's result,
/// the count of robot widgets whose show animation has ended, and the pedestal grid that lays out
/// the robot widgets in one row of as many places as there are players on it. Each dispatcher
/// tells its listeners with the window's entity id, its GameObject's id.
/// </summary>
internal sealed class VotingAfterBattleMainWindowImplementor : MonoBehaviour, IVotingAfterBattleMainWindowComponent, IVotingAfterBattleRefreshComponent
{
    [SerializeField] UIGrid _pedestal;

    public DispatchOnChange<bool> confirmButtonPressed { get; private set; }
    public DispatchOnChange<bool> active { get; private set; }
    public DispatchOnSet<bool> victory { get; private set; }
    public DispatchOnSet<int> numWidgetShowAnimationsEnded { get; private set; }

    public int numPlayersOnPedestal
    {
        set { _pedestal.maxPerLine = value; }
    }

    void Awake()
    {
        int entityId = gameObject.GetInstanceID();
        confirmButtonPressed = new DispatchOnChange<bool>(entityId);
        active = new DispatchOnChange<bool>(entityId);
        victory = new DispatchOnSet<bool>(entityId);
        numWidgetShowAnimationsEnded = new DispatchOnSet<int>(entityId);
    }

    public void Refresh()
    {
        _pedestal.Reposition();
    }
}
