/// <summary>
/// An empty class that holds no fields, methods or state.
/// </summary>
internal sealed class LobbyPresenter
{
}
