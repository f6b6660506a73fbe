/// <summary>
/// An empty class that holds no fields and declares no methods.
/// </summary>
internal sealed class MatchPresenter
{
}
