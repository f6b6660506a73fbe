using Svelto.ECS;
using UnityEngine;

/// <summary>
/// On a vote button of the after-battle screen: the robot widget it votes for (its entity id is
/// that widget's GameObject's id), its kind of vote and the effect a received vote plays, set in
/// the inspector; the press, enabled state, count and threshold tell their listeners with the
/// button's entity id, its GameObject's id.
/// </summary>
internal sealed class VotingAfterBattleRobotVoteImplementor : MonoBehaviour, IVotingAfterBattleRobotVoteComponent
{
    [SerializeField] GameObject _robotWidget;
    [SerializeField] GameObject _receiveVoteParticlePrefab;
    [SerializeField] VoteType _type;

    public int RobotWidgetID
    {
        get { return _robotWidget.GetInstanceID(); }
    }

    public DispatchOnChange<bool> ButtonPressed { get; private set; }
    public DispatchOnSet<bool> ButtonEnabled { get; private set; }
    public DispatchOnSet<int> CountUpdated { get; private set; }
    public DispatchOnChange<string> ThresholdReached { get; private set; }

    public GameObject ReceiveVoteParticlePrefab
    {
        get { return _receiveVoteParticlePrefab; }
    }

    public VoteType Type
    {
        get { return _type; }
    }

    void Awake()
    {
        int entityId = gameObject.GetInstanceID();
        ButtonPressed = new DispatchOnChange<bool>(entityId);
        ButtonEnabled = new DispatchOnSet<bool>(entityId);
        CountUpdated = new DispatchOnSet<int>(entityId);
        ThresholdReached = new DispatchOnChange<string>(entityId);
    }
}
