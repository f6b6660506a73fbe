/// <summary>
/// A compressed cube coordinate: one byte per axis.
/// </summary>
internal struct Byte3
{
    public byte x;
    public byte y;
    public byte z;
}
