using ExitGames.Client.Photon;

/// <summary>
/// Asks whether the player quit the last game and for how long queueing stays blocked.
/// </summary>
internal sealed class QuitterRequestImpl : RequestBase<LobbyServiceLayer.QuitterInfo>, QuitterRequest
{
	public QuitterRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Quitter;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override LobbyServiceLayer.QuitterInfo ProcessResponse(OperationResponse response)
	{
		bool quitLastGame = (bool)response.Parameters[(byte)WebServicesParameterCode.QuitLastGame];
		long blockTime = (long)response.Parameters[(byte)WebServicesParameterCode.QuitterBlockTime];
		return new LobbyServiceLayer.QuitterInfo(quitLastGame, blockTime);
	}
}
