using Svelto.ECS;

/// <summary>
/// The map's visibility settings: the spot range of each visibility band and the current band.
/// </summary>
internal sealed class ProjectileDamage : EntityView
{
    public SpotRangeSettings spotRangeSettings;
    public IMapVisibilityState visibilityState;
}
