using Svelto.ECS;

/// <summary>
/// The map's sky: its fog settings, the sky dome and the animator that drives it.
/// </summary>
internal sealed class ProjectileCollision : EntityView
{
    public ISkyFogHost skyFog;
    public ISkyDomeSettings skyDome;
}
