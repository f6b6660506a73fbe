using Svelto.Context;

/// <summary>
/// A command that runs only when CanRun allows it. The composition root registers it for the
/// framework's destruction.
/// </summary>
internal abstract class GameCommand : IWaitForFrameworkDestruction
{
    public abstract void Run();

    public abstract bool CanRun();

    public virtual void OnFrameworkDestroyed()
    {
    }
}
