/// <summary>
/// The local player's identity on the platform: the friend id and the hardware id, empty until the
/// platform login hands them in.
/// </summary>
internal sealed class PlatformIdentityService
{
    string _friendId = string.Empty;
    string _hardwareId = string.Empty;

    public void SetIdentity(string friendId, string hardwareId)
    {
        _friendId = friendId;
        _hardwareId = hardwareId;
    }

    public string GetFriendId()
    {
        return _friendId;
    }

    public string GetHardwareId()
    {
        return _hardwareId;
    }
}
