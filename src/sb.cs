/// <summary>
/// Static state, dropped by lyq so that a new context starts with a fresh instance.
/// </summary>
internal sealed class sb
{
    static sb _instance;

    ConnectionInfo _connectionInfo;

    public static sb lyp()
    {
        if (_instance == null)
            _instance = new sb();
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
