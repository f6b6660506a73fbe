/// <summary>
/// Static state, dropped by ResetInstance so that a new context starts with a fresh instance.
/// </summary>
internal sealed class ConnectionInfoHolder
{
    static ConnectionInfoHolder _instance;

    ConnectionInfo _connectionInfo;

    public static ConnectionInfoHolder GetInstance()
    {
        if (_instance == null)
            _instance = new ConnectionInfoHolder();
        return _instance;
    }

    public static void ResetInstance()
    {
        _instance = null;
    }

    public ConnectionInfo GetConnectionInfo()
    {
        return _connectionInfo;
    }
}
