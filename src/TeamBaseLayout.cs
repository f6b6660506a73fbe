/// <summary>
/// The serialized cube layout of an arena structure and the grid offset it is placed at.
/// </summary>
internal sealed class TeamBaseLayout
{
	public readonly byte[] data;
	public readonly Byte3 offset;

	public TeamBaseLayout(byte[] data, Byte3 offset)
	{
		this.data = data;
		this.offset = offset;
	}
}
