/// <summary>
/// The answer of a platform name lookup: whether the name was found and the ids it resolved to.
/// </summary>
internal sealed class PlatformNameResolutionResponse
{
    public readonly PlatformNameResolutionResponseStatus responseStatus;
    public readonly string friendId;
    public readonly string hardwareId;

    public PlatformNameResolutionResponse(PlatformNameResolutionResponseStatus responseStatus, string friendId, string hardwareId)
    {
        this.responseStatus = responseStatus;
        this.friendId = friendId;
        this.hardwareId = hardwareId;
    }
}

internal enum PlatformNameResolutionResponseStatus
{
    Success,
    NameNotFound,
    InternalError
}
