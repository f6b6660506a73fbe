/// <summary>
/// One block of a target that a hit reaches, and the damage it takes.
/// </summary>
internal struct HitTarget
{
    public BlockData block;
    public int damage;

    public HitTarget(BlockData block, int damage)
    {
        this.block = block;
        this.damage = damage;
    }
}
