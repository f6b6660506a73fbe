/*
 * Bundles four weapon lookup tables: item stats and stat data by id, power data arrays by item
 * size, and upgrade data by id.
 */
using System.Collections.Generic;
using Services.Web.Photon;

internal sealed class WeaponDataTables
{
	public WeaponDataTables(IDictionary<int, WeaponStats> itemsById, IDictionary<int, WeaponStatsData> weaponStatsById, IDictionary<ItemSize, WeaponPowerData[]> weaponPowersBySize, IDictionary<int, WeaponUpgradeData> weaponUpgradesById)
	{
		// References are kept as passed, so the tables share state with whoever built them.
		ItemsById = itemsById;
		WeaponStatsById = weaponStatsById;
		WeaponPowersBySize = weaponPowersBySize;
		WeaponUpgradesById = weaponUpgradesById;
	}

	public IDictionary<int, WeaponStats> ItemsById { get; private set; }

	public IDictionary<int, WeaponStatsData> WeaponStatsById { get; private set; }

	public IDictionary<ItemSize, WeaponPowerData[]> WeaponPowersBySize { get; private set; }

	public IDictionary<int, WeaponUpgradeData> WeaponUpgradesById { get; private set; }
}
