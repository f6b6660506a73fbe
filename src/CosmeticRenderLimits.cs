/// <summary>
/// Cosmetic render limits: trails, lights and particle systems per machine.
/// </summary>
internal struct CosmeticRenderLimits
{
    public uint bbqj;
    public uint bbqk;
    public uint bbql;
}
