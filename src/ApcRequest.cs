using ExitGames.Client.Photon;

/// <summary>
/// Start-up request of AllCustomisationsRequest: the answer's parameters as the server sent them.
/// </summary>
internal sealed class ApcRequest : RequestBase<AllCustomisationsResponse>, AllCustomisationsRequest
{
	public ApcRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Apc;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override AllCustomisationsResponse ProcessResponse(OperationResponse response)
	{
		return new AllCustomisationsResponse(response.Parameters);
	}
}
