/// <summary>
/// The clan whose invite the player accepts.
/// </summary>
internal sealed class JoinClanDependency
{
	public readonly string clanId;
	public readonly string clanName;

	public JoinClanDependency(string clanId, string clanName)
	{
		this.clanId = clanId;
		this.clanName = clanName;
	}
}
