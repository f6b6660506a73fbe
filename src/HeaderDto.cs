/// <summary>
/// One clan invite header as the social server lists it: the inviting clan's id and name.
/// </summary>
internal sealed class HeaderDto
{
	public readonly string clanId;
	public readonly string clanName;

	public HeaderDto(string clanId, string clanName)
	{
		this.clanId = clanId;
		this.clanName = clanName;
	}
}
