/// <summary>
/// The stats panel component of an item's info view and of a loadout's details view.
/// </summary>
internal interface StatsPanel
{
}
