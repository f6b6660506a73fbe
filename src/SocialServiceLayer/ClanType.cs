/*
 * Clan access types; Open is 0 and therefore the default.
 */
namespace SocialServiceLayer
{
    public enum ClanType
    {
        Open,
        Closed,
    }
}
