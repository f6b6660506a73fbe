/// <summary>
/// Cosmetic render limits: trails, lights and particle systems per machine.
/// </summary>
internal struct gkv
{
    public uint bbqj;
    public uint bbqk;
    public uint bbql;
}
