/// <summary>
/// A room or link the server lists: its name and address.
/// </summary>
internal sealed class LinkInfo
{
	public readonly string name;
	public readonly string address;

	public LinkInfo(string name, string address)
	{
		this.name = name;
		this.address = address;
	}
}
