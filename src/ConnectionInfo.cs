/// <summary>
/// Where a request's operation goes: the server's address and name.
/// </summary>
internal sealed class ConnectionInfo
{
	public readonly string serverAddress;
	public readonly string serverName;

	public ConnectionInfo(string serverAddress, string serverName)
	{
		this.serverAddress = serverAddress;
		this.serverName = serverName;
	}
}
