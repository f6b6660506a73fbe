using Svelto.Observer;

/// <summary>
/// Dispatches the hits that HitObserver listens to.
/// </summary>
internal sealed class ProjectileDispatch : Observable<TargetInfo>
{
}
