/// <summary>
/// A received packet: its bytes, extra bytes, sender address, length and id.
/// </summary>
internal sealed class PacketData
{
	public readonly byte[] data;
	public readonly byte[] extraData;
	public readonly string address;
	public readonly int length;
	public readonly uint id;

	public PacketData(byte[] data, byte[] extraData, string address, int length, uint id)
	{
		this.data = data;
		this.extraData = extraData;
		this.address = address;
		this.length = length;
		this.id = id;
	}
}
