/// <summary>
/// The network configuration of an entity.
/// </summary>
internal sealed class ConfigComponent
{
	public NetworkConfig config;
}
