using Svelto.ECS;
using UnityEngine;

/// <summary>
/// On a radar's object: the team it works for, set in the inspector, whether it is active and the
/// time it has left. The active flag sends the object's instance id.
/// </summary>
internal sealed class RadarImplementor : MonoBehaviour, IRadarTeamComponent, IRadarState
{
	[SerializeField] int _teamId;

	void Awake()
	{
		isRadarActive = new DispatchOnChange<bool>(gameObject.GetInstanceID());
	}

	public int GetTeamId()
	{
		return _teamId;
	}

	public DispatchOnChange<bool> isRadarActive { get; private set; }

	public float radarRemainingTime { get; set; }
}
