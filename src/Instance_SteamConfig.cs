using Steamworks;

/// <summary>
/// The platform's configuration: tells whether the platform is running for this client.
/// </summary>
internal sealed class Instance_SteamConfig
{
    static readonly Instance_SteamConfig _instance = new Instance_SteamConfig();

    public static Instance_SteamConfig GetInstance()
    {
        return _instance;
    }

    public bool IsPlatformRunning()
    {
        return SteamAPI.IsSteamRunning();
    }
}
