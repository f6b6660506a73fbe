/*
 * Entity view grouping a stats panel, an item slot and a health bar.
 */
using Svelto.ECS;

internal sealed class CubeInfoView : EntityView
{
	public StatsPanel Stats;

	public ItemSlot Slot;

	public HealthBar Bar;
}
