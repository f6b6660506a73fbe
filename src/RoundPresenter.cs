/// <summary>
/// An empty presenter class with no fields or methods of its own.
/// </summary>
internal sealed class RoundPresenter
{
}
