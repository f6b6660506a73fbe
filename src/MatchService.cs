/// <summary>
/// A listener for Credentials data that adds no members of its own.
/// </summary>
internal interface MatchService : IEventListenerWithData<Credentials>
{
}
