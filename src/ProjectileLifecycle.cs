using Svelto.ECS.Legacy;

/// <summary>
/// Active and locked flags, plus a dispatcher that carries an int on activation.
/// </summary>
interface ProjectileLifecycle
{
    bool GetIsActive();
    void SetIsActive(bool isActive);
    bool GetIsLocked();
    void SetIsLocked(bool isLocked);
    Dispatcher<ProjectileLifecycle, int> GetActivationDispatcher();
}
