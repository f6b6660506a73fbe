/// <summary>
/// Encodes and decodes a slice of a byte array; Decode also reports a length through an out
/// parameter.
/// </summary>
interface IByteArrayCodec
{
    byte[] Encode(byte[] data, int offset, int count, int reserved);
    byte[] Decode(byte[] data, int offset, int count, out int length);
}
