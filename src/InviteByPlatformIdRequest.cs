/*
 * Inject stores the platform name, and CreateOperationRequest sends it as the only parameter,
 * under Data, so Inject has to come first. ProcessResponse reads the result status, friend id and
 * hardware id from the answer into one PlatformNameResolutionResponse.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Resolves the injected platform name into the friend id and hardware id an invite is sent to.
/// </summary>
internal sealed class InviteByPlatformIdRequest : RequestBase<PlatformNameResolutionResponse>, InviteByPlatformIdService
{
	string _platformName;

	public InviteByPlatformIdRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(string platformName)
	{
		_platformName = platformName;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.InviteByPlatformId;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest { Parameters = new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Data, _platformName } } };
	}

	protected override PlatformNameResolutionResponse ProcessResponse(OperationResponse response)
	{
		// The result arrives boxed and is unboxed to int before the cast to the status enum, so a
		// boxed value of any other type throws here.
		PlatformNameResolutionResponseStatus status = (PlatformNameResolutionResponseStatus)(int)response.Parameters[(byte)WebServicesParameterCode.Result];
		string friendId = (string)response[(byte)WebServicesParameterCode.FriendId];
		string hardwareId = (string)response[(byte)WebServicesParameterCode.HardwareId];
		return new PlatformNameResolutionResponse(status, friendId, hardwareId);
	}
}
