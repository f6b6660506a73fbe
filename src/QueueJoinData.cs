/// <summary>
/// What a queue join sends: the client store (its player id), the event bus state, the lobby
/// type, the queue index, the client store's flag and the game mode key.
/// </summary>
internal sealed class QueueJoinData
{
	public readonly ClientStore avaq;
	public readonly int avar;
	public readonly LobbyType avat;
	public readonly int avau;
	public readonly bool avas;
	public readonly string avav;

	public QueueJoinData(ClientStore clientStore, int eventBusState, LobbyType lobbyType, int queueIndex, bool flag, string modeKey)
	{
		avaq = clientStore;
		avar = eventBusState;
		avat = lobbyType;
		avau = queueIndex;
		avas = flag;
		avav = modeKey;
	}
}
