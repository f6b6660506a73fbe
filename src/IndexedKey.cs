/// <summary>
/// Holds a mutable pairing of an integer index with an unsigned key.
/// </summary>
internal sealed class IndexedKey
{
    public int Index;
    public uint Key;

    public IndexedKey(int index, uint key)
    {
        Index = index;
        Key = key;
    }
}
