using Svelto.Observer.IntraNamespace;

/// <summary>
/// Observes the hits dispatched by the projectile dispatch.
/// </summary>
internal sealed class HitObserver : Observer<TargetInfo>
{
    public HitObserver(ProjectileDispatch observable) : base(observable)
    {
    }
}
