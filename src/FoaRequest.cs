using ExitGames.Client.Photon;

/// <summary>
/// Start-up request of foa: the answer's parameters as the server sent them.
/// </summary>
internal sealed class FoaRequest : RequestBase<hfm>, foa
{
	public FoaRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Foa;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override hfm ProcessResponse(OperationResponse response)
	{
		return new hfm(response.Parameters);
	}
}
