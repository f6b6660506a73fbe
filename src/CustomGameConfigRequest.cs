/*
 * Sends the injected setting's key and value and turns the server's int answer into a change
 * result.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Changes one setting of the player's custom game session; the answer tells whether the server
/// took it.
/// </summary>
internal sealed class CustomGameConfigRequest : RequestBase<CustomGameConfigChangeResult>, IAdjustCustomGameConfigRequest
{
	AdjustCustomGameConfigRequestDependancy _setting;

	public CustomGameConfigRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	/// <summary>
	/// Call before the request is built, since CreateOperationRequest reads the key and value from
	/// this holder.
	/// </summary>
	public void Inject(AdjustCustomGameConfigRequestDependancy setting)
	{
		_setting = setting;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.CustomGameConfig;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)WebServicesParameterCode.SettingKey] = _setting.key;
		parameters[(byte)WebServicesParameterCode.SettingValue] = _setting.value;
		return new OperationRequest { Parameters = parameters };
	}

	protected override CustomGameConfigChangeResult ProcessResponse(OperationResponse response)
	{
		// Codes follow the enum's declaration order, so 3 gives InvalidValue; a code outside 0 to
		// 5 becomes an unnamed enum value, not an error.
		return (CustomGameConfigChangeResult)(int)response.Parameters[(byte)WebServicesParameterCode.Result];
	}
}
