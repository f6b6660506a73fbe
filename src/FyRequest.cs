using ExitGames.Client.Photon;

/// <summary>
/// Start-up request of fy: the answer's parameters as the server sent them.
/// </summary>
internal sealed class FyRequest : RequestBase<haz>, fy
{
	public FyRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Fy;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override haz ProcessResponse(OperationResponse response)
	{
		return new haz(response.Parameters);
	}
}
