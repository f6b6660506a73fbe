using System;
using ExitGames.Client.Photon;

/// <summary>
/// Fetches what the status service reports about the client and keeps it as the client's store.
/// Run sends it as Execute does; as a task it is done once it has answered either way.
/// </summary>
internal sealed class StatusRequestImpl : RequestBase<ClientStore>, StatusRequest
{
	public StatusRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public bool isDone { get; private set; }

	public void Run()
	{
		Execute();
	}

	public override void Execute()
	{
		isDone = false;
		base.Execute();
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Status;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override ClientStore ProcessResponse(OperationResponse response)
	{
		string playerId = (string)response.Parameters[(byte)WebServicesParameterCode.PlayerId];
		bool isSupported = (bool)response.Parameters[(byte)WebServicesParameterCode.IsSupported];
		bool needsMapDownload = (bool)response.Parameters[(byte)WebServicesParameterCode.NeedsMapDownload];
		int queueIndex = (int)response.Parameters[(byte)WebServicesParameterCode.QueueIndex];
		ClientCache.store = new ClientStore(playerId, isSupported, needsMapDownload, queueIndex);
		isDone = true;
		return ClientCache.store;
	}

	protected override void OnFailed(Exception e)
	{
		isDone = true;
		base.OnFailed(e);
	}
}
