using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the level thresholds: the level each tier starts at, by tier index.
/// </summary>
internal sealed class LevelMapRequestImpl : RequestBase<IDictionary<uint, uint>>, LevelMapRequest
{
	public LevelMapRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.LevelMap;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override IDictionary<uint, uint> ProcessResponse(OperationResponse response)
	{
		return (IDictionary<uint, uint>)response.Parameters[(byte)WebServicesParameterCode.Result];
	}
}
