using ExitGames.Client.Photon;

/// <summary>
/// Leaves the queue and clears the player's matchmaking state on the server.
/// </summary>
internal sealed class ResetRequestImpl : PhotonRequestBase, ResetRequest
{
	public ResetRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Reset;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}
}
