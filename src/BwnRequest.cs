using ExitGames.Client.Photon;

/// <summary>
/// Start-up request of bwn: the answer's parameters as the server sent them.
/// </summary>
internal sealed class BwnRequest : RequestBase<SessionInfo2>, bwn
{
	public BwnRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Bwn;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override SessionInfo2 ProcessResponse(OperationResponse response)
	{
		return new SessionInfo2(response.Parameters);
	}
}
