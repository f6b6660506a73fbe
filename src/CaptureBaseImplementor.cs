using Simulation.Hardware.Weapons;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// A team base's object: its team and whether it cannot be damaged, set in the inspector, and how
/// far it is captured (0 to 1), as the game server reports it for a team base of its team.
/// </summary>
internal sealed class CaptureBaseImplementor : MonoBehaviour, ICaptureProgressComponent, IBaseImmortalComponent, IOwnerTeamIdComponent, IInitialize
{
    [SerializeField] int _teamId;
    [SerializeField] float _captureProgress;
    [SerializeField] bool _immortal;

    [Inject]
    internal IDamageReporter TeamBaseTracker { private get; set; }

    public float captureProgress
    {
        get { return _captureProgress; }
    }

    public bool IsImmortal()
    {
        return _immortal;
    }

    public int ownerTeamId
    {
        get { return _teamId; }
        set { _teamId = value; }
    }

    public void OnDependenciesInjected()
    {
        TeamBaseTracker.RegisterCaptureProgressListener(OnCaptureProgress);
    }

    void OnCaptureProgress(TargetType target, int teamIndex, float capturedAmount, float normalisedCaptureProgress)
    {
        if (target == TargetType.TeamBase && teamIndex == _teamId)
            _captureProgress = normalisedCaptureProgress;
    }
}
