/*
 * Builds a Photon request whose Data parameter holds the name last passed to Inject. Inject has to
 * run before the request is created, since an uninjected request sends null as the name.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Sends a loading analytics event named by the injected string.
/// </summary>
internal sealed class LoadingEventRequest : PhotonRequestBase, ILoadingEventRequest
{
	string _eventName;

	public LoadingEventRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(string eventName)
	{
		_eventName = eventName;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.LoadingEvent;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		// A new dictionary is built on each call, so every send carries the name current at that
		// moment.
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)WebServicesParameterCode.Data] = _eventName;
		return new OperationRequest { Parameters = parameters };
	}
}
