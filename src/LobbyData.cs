/// <summary>
/// The lobby the server chose for a lobby type: its name and address.
/// </summary>
internal sealed class LobbyData
{
	public readonly string name;
	public readonly string address;

	public LobbyData(string name, string address)
	{
		this.name = name;
		this.address = address;
	}
}
