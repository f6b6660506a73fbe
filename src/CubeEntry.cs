/// <summary>
/// One cube of a machine's grid, holding the block placed there.
/// </summary>
internal sealed class CubeEntry
{
    readonly BlockData _block;

    public CubeEntry(BlockData block)
    {
        _block = block;
    }

    public BlockData GetPlacedBlock()
    {
        return _block;
    }

    public BlockData GetBlock()
    {
        return _block;
    }
}
