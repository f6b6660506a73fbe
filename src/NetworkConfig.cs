using ExitGames.Client.Photon;

/// <summary>
/// The network settings the lobby sends with a battle: the server's table, copied so later changes
/// to the event's table do not reach it.
/// </summary>
internal sealed class NetworkConfig
{
    readonly Hashtable _values = new Hashtable();

    public NetworkConfig(Hashtable values)
    {
        if (values != null)
        {
            foreach (var entry in values)
                _values[entry.Key] = entry.Value;
        }
    }
}
