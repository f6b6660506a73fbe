using Svelto.ECS.Legacy;

/// <summary>
/// The hit events of a weapon, one for each kind of thing a shot can hit.
/// </summary>
internal interface HitDispatchers
{
    Dispatcher<HitDispatchers, TargetInfo> hitEnemy { get; }
    Dispatcher<HitDispatchers, TargetInfo> hitEnvironment { get; }
    Dispatcher<HitDispatchers, TargetInfo> hitSelf { get; }
    Dispatcher<HitDispatchers, TargetInfo> hitProtonium { get; }
    Dispatcher<HitDispatchers, TargetInfo> hitFusionShield { get; }
    Dispatcher<HitDispatchers, TargetInfo> hitSecondaryImpact { get; }
    Dispatcher<HitDispatchers, TargetInfo> hitEqualizer { get; }
}
