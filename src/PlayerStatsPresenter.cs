/// <summary>
/// Declares no fields or methods, so an instance carries no state.
/// </summary>
internal sealed class PlayerStatsPresenter
{
}
