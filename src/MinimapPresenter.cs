/// <summary>
/// A presenter type with no fields or methods in its body.
/// </summary>
internal sealed class MinimapPresenter
{
}
