/// <summary>
/// Where to connect for a battle: the host, its port, the network config and the token bytes.
/// </summary>
internal sealed class HostConnectCommand
{
	public readonly string hostAddress;
	public readonly int hostPort;
	public readonly NetworkConfig config;
	public readonly byte[] token;

	public HostConnectCommand(string hostAddress, int hostPort, NetworkConfig config, byte[] token)
	{
		this.hostAddress = hostAddress;
		this.hostPort = hostPort;
		this.config = config;
		this.token = token;
	}
}
