using UnityEngine;

/// <summary>
/// A team base's object: its team, how far it is captured (0 to 1) and whether it cannot be
/// damaged, set in the inspector.
/// </summary>
internal sealed class CaptureBaseImplementor : MonoBehaviour, ICaptureProgressComponent, IBaseImmortalComponent, IOwnerTeamIdComponent
{
    [SerializeField] int _teamId;
    [SerializeField] float _captureProgress;
    [SerializeField] bool _immortal;

    public float captureProgress
    {
        get { return _captureProgress; }
    }

    public bool __n9d5c533c41e83ed9b3e0fe53()
    {
        return _immortal;
    }

    public int ownerTeamId
    {
        get { return _teamId; }
        set { _teamId = value; }
    }
}
