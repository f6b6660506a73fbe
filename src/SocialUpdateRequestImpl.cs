/*
 * Sends the SocialUpdate operation, passing the injected dictionary as the request's parameters.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Sends a social update with the injected operation parameters.
/// </summary>
internal sealed class SocialUpdateRequestImpl : PhotonRequestBase, SocialUpdateRequest
{
	Dictionary<byte, object> _parameters;

	public SocialUpdateRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(Dictionary<byte, object> parameters)
	{
		_parameters = parameters;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.SocialUpdate;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		// The injected dictionary is used as it is; if Inject was never called, Parameters is
		// null.
		return new OperationRequest { Parameters = _parameters };
	}
}
