/// <summary>
/// What a queue join sends: the client store (its player id), the event bus state, the lobby
/// type, the queue index, the client store's flag and the game mode key.
/// </summary>
internal sealed class QueueJoinData
{
	public readonly ClientStore clientStore;
	public readonly int eventBusState;
	public readonly LobbyType lobbyType;
	public readonly int queueIndex;
	public readonly bool needsMapDownload;
	public readonly string modeKey;

	public QueueJoinData(ClientStore clientStore, int eventBusState, LobbyType lobbyType, int queueIndex, bool flag, string modeKey)
	{
		this.clientStore = clientStore;
		this.eventBusState = eventBusState;
		this.lobbyType = lobbyType;
		this.queueIndex = queueIndex;
		needsMapDownload = flag;
		this.modeKey = modeKey;
	}
}
