/*
 * Requests the taunts configuration from the web services and turns the reply into a
 * TauntsDeserialisedData. The request carries no parameters, and the reply is read as two
 * string-to-string dictionaries, one under the prefab parameter code and one under the sound
 * parameter code.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the taunts configuration: for each taunt group, the active prefab and its sound.
/// </summary>
internal sealed class TauntsDataRequestImpl : RequestBase<TauntsDeserialisedData>, TauntsDataRequest
{
	public TauntsDataRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.TauntsData;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override TauntsDeserialisedData ProcessResponse(OperationResponse response)
	{
		Dictionary<string, string> prefabs = (Dictionary<string, string>)response.Parameters[(byte)WebServicesParameterCode.TauntPrefabs];
		Dictionary<string, string> sounds = (Dictionary<string, string>)response.Parameters[(byte)WebServicesParameterCode.TauntSounds];
		// TauntsDeserialisedData keeps these references, so its maps are the response's own
		// dictionaries, not copies.
		return new TauntsDeserialisedData(prefabs, sounds);
	}
}
