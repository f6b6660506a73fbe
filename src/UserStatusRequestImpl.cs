/*
 * Builds a social-service request that carries the injected username and player state. Inject must
 * run before the request is built, because CreateOperationRequest reads _status, and a null status
 * throws there.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

/// <summary>
/// Sends the player's shown state to the social service.
/// </summary>
internal sealed class UserStatusRequestImpl : PhotonRequestBase, UserStatusRequest
{
	UserStatusData _status;

	public UserStatusRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(UserStatusData status)
	{
		_status = status;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.UserStatus;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)SocialParameterCode.UserName] = _status.username;
		// The state enum is sent as its int value, not as the enum type.
		parameters[(byte)SocialParameterCode.Status] = (int)_status.state;
		return new OperationRequest { Parameters = parameters };
	}
}
