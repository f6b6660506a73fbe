/*
 * Sends a request with no parameters and wraps the server's bool answer in chat settings.
 */
using ExitGames.Client.Photon;

/// <summary>
/// Asks whether the custom game screen shows its chat.
/// </summary>
internal sealed class CustomGameChatRequest : RequestBase<CustomGameChatSettings>, ICustomGameChatRequest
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

	protected override CustomGameChatSettings ProcessResponse(OperationResponse response)
	{
		// The Result parameter must hold a boxed bool; any other type makes the unboxing cast
		// throw.
		return new CustomGameChatSettings((bool)response.Parameters[(byte)WebServicesParameterCode.Result]);
	}
}
