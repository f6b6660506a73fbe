using ExitGames.Client.Photon;

/// <summary>
/// Asks whether the custom game screen shows its chat.
/// </summary>
internal sealed class CustomGameChatRequest : RequestBase<buj>, fhz
{
	public CustomGameChatRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.CustomGameChat;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override buj ProcessResponse(OperationResponse response)
	{
		return new buj((bool)response.Parameters[(byte)WebServicesParameterCode.Result]);
	}
}
