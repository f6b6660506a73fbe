/// <summary>
/// Cosmetic render limits: trails, lights and particle systems per machine.
/// </summary>
internal struct CosmeticRenderLimits
{
    public uint trailLimit;
    public uint lightLimit;
    public uint particleSystemLimit;
}
