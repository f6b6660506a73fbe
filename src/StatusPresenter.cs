/// <summary>
/// Status presenter with no members, holding no state or behaviour.
/// </summary>
internal sealed class StatusPresenter
{
}
