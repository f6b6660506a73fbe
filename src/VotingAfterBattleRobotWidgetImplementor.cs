using Svelto.ECS;
using UnityEngine;

/// <summary>
/// On a robot widget of the after-battle pedestal: its place (set in the inspector) and what the
/// vote engine shows on it. Each dispatcher tells its listeners with the widget's entity id, its
/// GameObject's id.
/// </summary>
internal sealed class VotingAfterBattleRobotWidgetImplementor : MonoBehaviour, IVotingAfterBattleRobotWidgetComponent
{
    [SerializeField] int _pedestalPosition;

    public int PedestalPosition
    {
        get { return _pedestalPosition; }
    }

    public DispatchOnSet<bool> Active { get; private set; }
    public DispatchOnSet<string> PlayerName { get; private set; }
    public DispatchOnSet<string> DisplayName { get; private set; }
    public DispatchOnSet<int> NumPlayersOnPedestal { get; private set; }
    public DispatchOnSet<bool> IsMe { get; private set; }
    public DispatchOnSet<bool> IsMyTeam { get; private set; }
    public DispatchOnSet<string> ThresholdUpdated { get; private set; }
    public DispatchOnSet<bool> ShowAnimationEnded { get; private set; }

    void Awake()
    {
        int entityId = gameObject.GetInstanceID();
        Active = new DispatchOnSet<bool>(entityId);
        PlayerName = new DispatchOnSet<string>(entityId);
        DisplayName = new DispatchOnSet<string>(entityId);
        NumPlayersOnPedestal = new DispatchOnSet<int>(entityId);
        IsMe = new DispatchOnSet<bool>(entityId);
        IsMyTeam = new DispatchOnSet<bool>(entityId);
        ThresholdUpdated = new DispatchOnSet<string>(entityId);
        ShowAnimationEnded = new DispatchOnSet<bool>(entityId);
    }
}
