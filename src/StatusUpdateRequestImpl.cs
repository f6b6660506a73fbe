/*
 * Sends the StatusUpdate operation with the injected store's four fields. It uses the same
 * parameter codes that StatusRequestImpl reads them from, so a store fetched by that request can
 * be sent back unchanged.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Sends the client store to the server while queued, under the keys the status answer uses.
/// </summary>
internal sealed class StatusUpdateRequestImpl : PhotonRequestBase, StatusUpdateRequest
{
	ClientStore _store;

	public StatusUpdateRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(ClientStore store)
	{
		_store = store;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.StatusUpdate;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		// Inject must run before the request is sent, because a null store makes these calls
		// throw.
		parameters[(byte)WebServicesParameterCode.PlayerId] = _store.GetPlayerId();
		parameters[(byte)WebServicesParameterCode.IsSupported] = _store.IsSupported();
		parameters[(byte)WebServicesParameterCode.NeedsMapDownload] = _store.NeedsMapDownload();
		parameters[(byte)WebServicesParameterCode.QueueIndex] = _store.GetQueueIndex();
		return new OperationRequest { Parameters = parameters };
	}
}
