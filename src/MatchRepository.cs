/// <summary>
/// An interface that declares no members of its own here.
/// </summary>
internal interface MatchRepository
{
}
