using Svelto.ECS.Legacy;

/// <summary>
/// Active, locked and resync flags, plus dispatchers that carry an int on activation and on
/// destruction.
/// </summary>
interface ProjectileLifecycle
{
    bool GetIsActive();
    void SetIsActive(bool isActive);
    bool GetIsLocked();
    void SetIsLocked(bool isLocked);
    Dispatcher<ProjectileLifecycle, int> GetActivationDispatcher();
    bool NeedsResync();
    void SetNeedsResync(bool needsResync);
    Dispatcher<ProjectileLifecycle, int> GetDestroyedDispatcher();
}
