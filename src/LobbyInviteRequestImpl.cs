using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

/// <summary>
/// Sends a party invite to the social server with the injected parameters; a failure is logged.
/// </summary>
internal sealed class LobbyInviteRequestImpl : PhotonRequestBase, LobbyInviteRequest
{
	Dictionary<byte, object> _invite;

	public LobbyInviteRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(Dictionary<byte, object> invite)
	{
		_invite = invite;
	}

	protected override byte GetOperationCode()
	{
		return (byte)SocialOperationCode.InviteToPlatoon;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest { Parameters = _invite };
	}
}
