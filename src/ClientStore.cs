/// <summary>
/// What the status service reports about the client: the player id, whether the client's version
/// is supported for the queue, whether the map of the queue has to be downloaded first, and the
/// index of the queue.
/// </summary>
internal sealed class ClientStore
{
    readonly string _playerId;
    readonly bool _isSupported;
    readonly bool _needsMapDownload;
    readonly int _queueIndex;

    public ClientStore()
    {
    }

    public ClientStore(string playerId, bool isSupported, bool needsMapDownload, int queueIndex)
    {
        _playerId = playerId;
        _isSupported = isSupported;
        _needsMapDownload = needsMapDownload;
        _queueIndex = queueIndex;
    }

    public string GetPlayerId()
    {
        return _playerId;
    }

    public bool IsSupported()
    {
        return _isSupported;
    }

    public bool NeedsMapDownload()
    {
        return _needsMapDownload;
    }

    public int GetQueueIndex()
    {
        return _queueIndex;
    }
}
