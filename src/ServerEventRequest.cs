/*
 * Sends the string held by Inject as the Data parameter of a ServerEvent operation. The field is
 * read only when the request is built, so Inject has to come first; without it the Data entry
 * holds null.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Analytics request sending one string.
/// </summary>
internal sealed class ServerEventRequest : PhotonRequestBase, ServerRequest
{
	string _text;

	public ServerEventRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(string text)
	{
		_text = text;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.ServerEvent;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)WebServicesParameterCode.Data] = _text;
		return new OperationRequest { Parameters = parameters };
	}
}
