using SocialServiceLayer;

/// <summary>
/// A clan as the social server describes it: name, description, type and member count.
/// </summary>
internal sealed class ClanInfo
{
    public readonly string ClanName;
    public readonly string ClanDescription;
    public readonly ClanType ClanType;
    public readonly int MemberCount;

    public ClanInfo(string clanName, string clanDescription, ClanType clanType, int memberCount)
    {
        ClanName = clanName;
        ClanDescription = clanDescription;
        ClanType = clanType;
        MemberCount = memberCount;
    }
}
