using Steamworks;
using UnityEngine;

/// <summary>
/// The local player's identity on the platform, while the platform runs: the platform user's id
/// (the friend id) and the id of this device (the hardware id). Both are empty while the platform
/// does not run.
/// </summary>
internal sealed class PlatformIdentityService
{
    public string GetFriendId()
    {
        return SteamAPI.IsSteamRunning() ? SteamUser.GetSteamID().ToString() : string.Empty;
    }

    public string GetHardwareId()
    {
        return SteamAPI.IsSteamRunning() ? SystemInfo.deviceUniqueIdentifier : string.Empty;
    }
}
