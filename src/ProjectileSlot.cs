/// <summary>
/// The layer a machine's projectiles collide on.
/// </summary>
internal sealed class ProjectileSlot
{
    int layer;

    public void SetLayer(int layer)
    {
        this.layer = layer;
    }
}
