/*
 * Entity view pairing loadout details with a stats panel.
 */
using Game.WeaponUpgrades.GUI.Components;
using Svelto.ECS;

sealed class LoadoutDetailsView: EntityView
{
  public ILoadoutDetailsComponent loadoutDetailsComponent;
  public StatsPanel loadoutComponent;
}
