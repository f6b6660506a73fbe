/*
 * Holds the flag given to Inject and sends it, as a boxed bool, under the Data parameter of a
 * Ready operation. If Inject was never called, the field's default of false is sent.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Tells the server whether the player is ready.
/// </summary>
internal sealed class ReadyRequestImpl : PhotonRequestBase, ReadyRequest
{
	bool _ready;

	public ReadyRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(bool ready)
	{
		_ready = ready;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Ready;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)WebServicesParameterCode.Data] = _ready;
		return new OperationRequest { Parameters = parameters };
	}
}
