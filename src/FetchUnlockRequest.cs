using ExitGames.Client.Photon;

/// <summary>
/// Fetches the ids of the player's unlocks; the first is the player's level.
/// </summary>
internal sealed class FetchUnlockRequest : RequestBase<uint[]>, FetchUnlockTask
{
	public FetchUnlockRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.FetchUnlock;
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
