/// <summary>
/// A presenter with no fields or methods of its own.
/// </summary>
internal sealed class HudPresenter
{
}
