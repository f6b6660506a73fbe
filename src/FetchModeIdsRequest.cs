using ExitGames.Client.Photon;

/// <summary>
/// Fetches the ids of the game modes the player can enter.
/// </summary>
internal sealed class FetchModeIdsRequest : RequestBase<uint[]>, FetchModeIdsTask
{
	public FetchModeIdsRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.FetchModeIds;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override uint[] ProcessResponse(OperationResponse response)
	{
		return (uint[])response.Parameters[(byte)WebServicesParameterCode.Result];
	}
}
