/// <summary>
/// Implements MatchRepository with an empty body of fields and methods.
/// </summary>
internal sealed class MatchRepositoryImpl : MatchRepository
{
}
