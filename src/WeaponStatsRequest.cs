using System;
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the weapon stats of every weapon, by item id; only the rotation, lock and cloaking
/// figures that the weapon engines apply are read from each entry. A parameter override replaces
/// the request's parameters by key. As a task it is done once it has answered either way.
/// </summary>
internal sealed class WeaponStatsRequest : RequestBase<IDictionary<int, WeaponStatsData>>, IWeaponStatsRequest
{
	ParameterOverride _parameterOverride;

	public WeaponStatsRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public bool isDone { get; private set; }

	public void SetParameterOverride(ParameterOverride parameterOverride)
	{
		_parameterOverride = parameterOverride;
	}

	public override void Execute()
	{
		isDone = false;
		base.Execute();
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.WeaponStats;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		OperationRequest request = new OperationRequest { Parameters = new Dictionary<byte, object>() };
		if (_parameterOverride != null)
			foreach (KeyValuePair<byte, object> parameter in _parameterOverride.parameters)
				request.Parameters[parameter.Key] = parameter.Value;
		return request;
	}

	protected override IDictionary<int, WeaponStatsData> ProcessResponse(OperationResponse response)
	{
		Dictionary<int, object> entries = (Dictionary<int, object>)response.Parameters[(byte)WebServicesParameterCode.Result];
		Dictionary<int, WeaponStatsData> stats = new Dictionary<int, WeaponStatsData>(entries.Count);
		foreach (KeyValuePair<int, object> entry in entries)
		{
			IDictionary data = (IDictionary)entry.Value;
			WeaponStatsData weapon = new WeaponStatsData();
			weapon.maxRotationSpeed = Decode.Get<float>(data, "maxRotationSpeed");
			weapon.rotationAcceleration = Decode.Get<float>(data, "rotationAcceleration");
			weapon.initialRotationSpeed = Decode.Get<float>(data, "initialRotationSpeed");
			weapon.lockTime = Decode.Get<float>(data, "lockTime");
			weapon.fullLockReleaseTime = Decode.Get<float>(data, "fullLockReleaseTime");
			weapon.changeLockTime = Decode.Get<float>(data, "changeLockTime");
			weapon.toInvisibleDuration = Decode.Get<float>(data, "toInvisibleDuration");
			weapon.toVisibleDuration = Decode.Get<float>(data, "toVisibleDuration");
			stats.Add(entry.Key, weapon);
		}
		isDone = true;
		return stats;
	}

	protected override void OnFailed(Exception e)
	{
		isDone = true;
		base.OnFailed(e);
	}
}
