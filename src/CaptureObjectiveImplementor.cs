/*
 * Serves every component of a capture point's two views from fields set on its prefab. The centre
 * object, radius, capture state and shown team feed CaptureZoneView, and the team also feeds
 * CaptureObjectiveEntityView with the remaining fields. Only the centre object, capture state,
 * team, fill and full fill can be changed by code. The radius, colours, renderers, particles,
 * materials, animator and trigger names are only read back as the prefab holds them.
 */
using UnityEngine;

/// <summary>
/// A capture point's object, as its prefab carries it: the zone's centre object, radius and capture
/// state, its team colour and fill, and the renderers, particles and animator its capture events
/// drive.
/// </summary>
internal sealed class CaptureObjectiveImplementor : MonoBehaviour, IGameObjectHolder, ICaptureRadiusComponent, ICaptureStateComponent,
    IVisualTeamHolder, IVehicleTuning, ITeamColors, ISphereRenderers, ICaptureParticleSystems, ICapturePropModel, ICaptureAnimationHost
{
    /// <summary>
    /// Returned by GetGameObject as the zone's centre object; SetGameObject replaces it.
    /// </summary>
    [SerializeField] GameObject _zone;
    [SerializeField] float _radius;
    /// <summary>
    /// Holds the inspector's value until SetState changes it; left unset it is None, the enum's
    /// first value.
    /// </summary>
    [SerializeField] CaptureState _state;
    [SerializeField] TeamColor _visualTeam;
    /// <summary>How far the point is filled, and the fill at which it is full.</summary>
    [SerializeField] float _fillAmount;
    [SerializeField] float _maxFillAmount;
    [SerializeField] Color _teamColor;
    [SerializeField] Color _enemyColor;
    /// <summary>
    /// These two renderers back the sphereRenderer and plateFxRenderer members of ISphereRenderers.
    /// </summary>
    [SerializeField] Renderer _sphereRenderer;
    [SerializeField] Renderer _plateFxRenderer;
    [SerializeField] ParticleSystem[] _captureParticleSystems;
    [SerializeField] ParticleSystem _segmentParticleSystem;
    [SerializeField] Renderer _propRenderer;
    [SerializeField] Material[] _bluMaterials;
    [SerializeField] Material[] _redMaterials;
    [SerializeField] Animator _animator;
    /// <summary>
    /// Only returned as names; nothing in this class sets an animator trigger itself.
    /// </summary>
    [SerializeField] string _captureCompletedTrigger;
    [SerializeField] string _segmentCapturedTrigger;

    public GameObject GetGameObject()
    {
        return _zone;
    }

    public void SetGameObject(GameObject gameObject)
    {
        _zone = gameObject;
    }

    /// <summary>
    /// Fixed at the prefab's value, since no member here writes the radius.
    /// </summary>
    public float GetRadius()
    {
        return _radius;
    }

    public CaptureState GetState()
    {
        return _state;
    }

    public void SetState(CaptureState state)
    {
        _state = state;
    }

    public TeamColor visualTeam
    {
        get { return _visualTeam; }
        set { _visualTeam = value; }
    }

    /// <summary>
    /// The IVehicleTuning top speed members read and write the fill amount, and the acceleration
    /// members below read and write the full fill.
    /// </summary>
    public float GetTopSpeed()
    {
        return _fillAmount;
    }

    public void SetTopSpeed(float topSpeed)
    {
        _fillAmount = topSpeed;
    }

    public float GetAcceleration()
    {
        return _maxFillAmount;
    }

    public void SetAcceleration(float acceleration)
    {
        _maxFillAmount = acceleration;
    }

    public Color teamColor
    {
        get { return _teamColor; }
    }

    public Color enemyColor
    {
        get { return _enemyColor; }
    }

    public Renderer sphereRenderer
    {
        get { return _sphereRenderer; }
    }

    public Renderer plateFxRenderer
    {
        get { return _plateFxRenderer; }
    }

    public ParticleSystem[] captureParticleSystem
    {
        get { return _captureParticleSystems; }
    }

    public ParticleSystem segmentParticleSystem
    {
        get { return _segmentParticleSystem; }
    }

    public Renderer propRenderer
    {
        get { return _propRenderer; }
    }

    public Material[] bluMaterials
    {
        get { return _bluMaterials; }
    }

    public Material[] redMaterials
    {
        get { return _redMaterials; }
    }

    public Animator animator
    {
        get { return _animator; }
    }

    public string captureCompletedTrigger
    {
        get { return _captureCompletedTrigger; }
    }

    public string segmentCapturedTrigger
    {
        get { return _segmentCapturedTrigger; }
    }
}
