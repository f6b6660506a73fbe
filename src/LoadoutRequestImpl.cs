using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the altitude range of the map and the altitude of each entity. The answer is kept for
/// every later request, which answers at once from it: callers read the result right after
/// Execute returns. As a task it is done once it has answered either way.
/// </summary>
internal sealed class LoadoutRequestImpl : RequestBase<AltimeterSource>, LoadoutRequest
{
	static AltimeterSource _cached;

	public LoadoutRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public bool isDone { get; private set; }

	public override void Execute()
	{
		isDone = false;
		if (_cached == null)
			base.Execute();
		else
		{
			isDone = true;
			if (GetAnswer() != null && GetAnswer().succeed != null)
				GetAnswer().succeed(_cached);
		}
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Loadout;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override AltimeterSource ProcessResponse(OperationResponse response)
	{
		float minAltitude = (float)response.Parameters[(byte)WebServicesParameterCode.MinAltitude];
		float maxAltitude = (float)response.Parameters[(byte)WebServicesParameterCode.MaxAltitude];
		Dictionary<uint, float> altitudes = (Dictionary<uint, float>)response.Parameters[(byte)WebServicesParameterCode.Altitudes];
		_cached = new AltimeterSource(minAltitude, maxAltitude, altitudes);
		isDone = true;
		return _cached;
	}

	protected override void OnFailed(Exception e)
	{
		isDone = true;
		base.OnFailed(e);
	}
}
