/// <summary>
/// Projectile visuals: a trail renderer and its object, a settable disable countdown, and an object
/// to disable on hit.
/// </summary>
internal interface IProjectileView
{
  UnityEngine.GameObject trailRendererObject { get; }

  float disableCountdown { get; set; }

  UnityEngine.TrailRenderer projectileTrail { get; }

  UnityEngine.GameObject disableOnHit { get; }
}
