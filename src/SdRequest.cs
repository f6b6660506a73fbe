using ExitGames.Client.Photon;

/// <summary>
/// Start-up request of sd: the answer's parameters as the server sent them.
/// </summary>
internal sealed class SdRequest : RequestBase<crs>, sd
{
	public SdRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Sd;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override crs ProcessResponse(OperationResponse response)
	{
		return new crs(response.Parameters);
	}
}
