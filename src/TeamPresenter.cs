/// <summary>
/// An empty class that holds no state and defines no methods.
/// </summary>
internal sealed class TeamPresenter
{
}
