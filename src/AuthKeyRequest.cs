using ExitGames.Client.Photon;

/// <summary>
/// Start-up request validating the client's authentication key with the server.
/// </summary>
internal sealed class AuthKeyRequest : PhotonRequestBase, ServerAnswerService
{
	public AuthKeyRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.ValidateAuthKey;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}
}
