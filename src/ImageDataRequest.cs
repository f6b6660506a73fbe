/*
 * Requests a player's encrypted avatar inventory and management hash, answering from ImageCache
 * when possible. Inject sets the player id and clears the reload flag. Execute2 sets that flag, so
 * it must come after Inject to force a server call. A server response is parsed into an
 * ImageDataResponse and written into both caches.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class ImageDataRequest : ServiceRequestBase3<ImageDataResponse>, IIntServiceRequest, IServiceRequest<int>
{
	private int playerId;

	private bool forceReload;

	public ImageDataRequest()
		: base(StringLookup.iiz(115472919), StringLookup.iiz(115427253), 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return 87;
	}

	public void Execute2()
	{
		forceReload = true;
	}

	public void Inject(int playerIdInput)
	{
		playerId = playerIdInput;
		forceReload = false;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		OperationRequest operationRequest = new OperationRequest();
		operationRequest.Parameters = new Dictionary<byte, object>();
		// Parameter key 94 carries the player id; the response is read from key 95.
		operationRequest.Parameters[94] = playerId;
		operationRequest.OperationCode = GetOperationCode();
		return operationRequest;
	}

	public override void Execute()
	{
		// The server is asked if a reload is forced, if either cache is null, or if either cache
		// lacks the player. The cache is used only when both hold the id.
		if (forceReload || ImageCache.encryptedAvatarCache == null || !ImageCache.encryptedAvatarCache.ContainsKey(playerId) || ImageCache.managementHashCache == null || !ImageCache.managementHashCache.ContainsKey(playerId))
		{
			base.Execute();
		}
		else
		{
			AnswerFromCache(GetAnswer());
		}
	}

	private void AnswerFromCache(IServiceAnswer<ImageDataResponse> answer)
	{
		if (answer != null && answer.succeed != null)
		{
			answer.succeed(new ImageDataResponse
			{
				EncryptedInventory = ImageCache.encryptedAvatarCache[playerId],
				ManagementHash = ImageCache.managementHashCache[playerId]
			});
		}
	}

	protected override ImageDataResponse ProcessResponse(OperationResponse response)
	{
		Hashtable hashtable = response.Parameters[95] as Hashtable;
		ImageDataResponse result;
		int plyrId = (int)hashtable["plyrId"];
		byte[] encryptedInventory = (byte[])hashtable["eInv"];
		byte[] managementHash = (byte[])hashtable["managementHash"];
		result = new ImageDataResponse
		{
			EncryptedInventory = encryptedInventory,
			ManagementHash = managementHash
		};
		// Both caches are keyed by plyrId from the response rather than the injected playerId.
		ImageCache.encryptedAvatarCache[plyrId] = encryptedInventory;
		ImageCache.managementHashCache[plyrId] = managementHash;
		return result;
	}
}
