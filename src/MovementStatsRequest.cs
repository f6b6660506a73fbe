using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the movement stats of every movement item, by item id. The answer is kept for every
/// later request, which answers at once from it: callers read the result right after Execute
/// returns.
/// </summary>
internal sealed class MovementStatsRequest : RequestBase<MovementStatsAnswer>, IAbiServiceRequest
{
	static MovementStatsAnswer _cached;

	public MovementStatsRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public override void Execute()
	{
		if (_cached == null)
			base.Execute();
		else if (GetAnswer() != null && GetAnswer().succeed != null)
			GetAnswer().succeed(_cached);
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.MovementStats;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override MovementStatsAnswer ProcessResponse(OperationResponse response)
	{
		Dictionary<int, object> entries = (Dictionary<int, object>)response.Parameters[(byte)WebServicesParameterCode.Result];
		Dictionary<int, WeaponStats> stats = new Dictionary<int, WeaponStats>(entries.Count);
		foreach (KeyValuePair<int, object> entry in entries)
		{
			IDictionary data = (IDictionary)entry.Value;
			stats.Add(entry.Key, new WeaponStats(Decode.Get<float>(data, "minRange"), Decode.Get<float>(data, "maxRange"),
			                                     Decode.Get<float>(data, "accuracy"), Decode.Get<float>(data, "spread"),
			                                     Decode.Get<float>(data, "recoil"), Decode.Get<float>(data, "velocity"),
			                                     Decode.Get<int>(data, "burstCount"), Decode.Get<float>(data, "cooldown"),
			                                     Decode.Get<float>(data, "reload")));
		}
		_cached = new MovementStatsAnswer(stats);
		return _cached;
	}
}
