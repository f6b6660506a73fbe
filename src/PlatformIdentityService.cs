/// <summary>
/// The local player's identity on the platform: the friend id and the hardware id, empty (nothing
/// in the game hands them in).
/// </summary>
internal sealed class PlatformIdentityService
{
    string _friendId = string.Empty;
    string _hardwareId = string.Empty;

    public string GetFriendId()
    {
        return _friendId;
    }

    public string GetHardwareId()
    {
        return _hardwareId;
    }
}
