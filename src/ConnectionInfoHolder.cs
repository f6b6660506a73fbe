/// <summary>
/// Static state, dropped by lyq so that a new context starts with a fresh instance.
/// </summary>
internal sealed class ConnectionInfoHolder
{
    static ConnectionInfoHolder _instance;

    ConnectionInfo _connectionInfo;

    public static ConnectionInfoHolder lyp()
    {
        if (_instance == null)
            _instance = new ConnectionInfoHolder();
        return _instance;
    }

    public static void lyq()
    {
        _instance = null;
    }

    public ConnectionInfo afhg()
    {
        return _connectionInfo;
    }
}
