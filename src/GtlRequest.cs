using ExitGames.Client.Photon;

/// <summary>
/// Start-up request of gtl: the answer's parameters as the server sent them.
/// </summary>
internal sealed class GtlRequest : RequestBase<GtlResponse>, gtl
{
	public GtlRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Gtl;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override GtlResponse ProcessResponse(OperationResponse response)
	{
		return new GtlResponse(response.Parameters);
	}
}
