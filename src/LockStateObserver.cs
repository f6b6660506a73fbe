/// <summary>
/// Keeps the shared lock state given at construction; it is never reassigned.
/// </summary>
internal sealed class LockStateObserver
{
    readonly SharedLockState _lockState;

    public LockStateObserver(SharedLockState lockState)
    {
        _lockState = lockState;
    }
}
