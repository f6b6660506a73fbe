/*
 * Sends the State operation with the injected matchmaking status under the Data parameter. Each
 * call to CreateOperationRequest builds a fresh parameter dictionary.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Sets the player's matchmaking status on the server.
/// </summary>
internal sealed class StateRequestImpl : PhotonRequestBase, StateRequest
{
	MatchmakingStatus _status;

	public StateRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(MatchmakingStatus status)
	{
		_status = status;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.State;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		// The cast to int makes the parameter carry the status's numeric value.
		parameters[(byte)WebServicesParameterCode.Data] = (int)_status;
		return new OperationRequest { Parameters = parameters };
	}
}
