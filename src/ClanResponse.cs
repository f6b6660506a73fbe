/// <summary>
/// An empty class that is the data type ClanService's listener receives.
/// </summary>
internal sealed class ClanResponse
{
}
