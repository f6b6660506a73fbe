/*
 * Sets each weapon's power-upgrade damage multiplier from two service datasets. The constructor
 * requests the weapon upgrade table and the weapon power data, storing whatever the answer
 * callbacks deliver and logging an error for each that is still null once Execute returns. On Add,
 * a weapon that cannot be power-upgraded gets 1. An upgradable weapon gets its multiplier at once
 * if both datasets are present, or from a coroutine that waits for them. The multiplier is looked
 * up by the weapon's item size and its upgrade entry's power index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ServiceLayer;
using Services.Web.Photon;
using Svelto.ECS;
using Svelto.ServiceLayer;
using Svelto.Tasks;

internal sealed class WeaponPowerUpgradeEngine : SingleEntityViewEngine<StateView>, IQueryingEntityViewEngine
{
    IEntityViewsDB _entityViewBuilder;
    /// <summary>
    /// Filled by the service answer callback and read by every multiplier lookup.
    /// </summary>
    Dictionary<int, WeaponUpgradeData> _metaDataWeaponUpgrades;
    WeaponXpStaticData weaponPowerData;

    public WeaponPowerUpgradeEngine(IServiceRequestFactory serviceFactory)
    {
        serviceFactory.Create<WeaponUpgradeDataRequest>().SetAnswer(
            new ServiceAnswer<Dictionary<int, WeaponUpgradeData>>(_cachedWeaponUpgrades =>
            {
                _metaDataWeaponUpgrades = _cachedWeaponUpgrades;
            })).Execute();
        
        // These checks see the value only if the answer callback ran during Execute; otherwise Add
        // falls back to the deferred path.
        if (_metaDataWeaponUpgrades == null)
        {
            Utility.Console.LogError("Couldn't find any weapon upgrade metadata info in WeaponPowerUpgradeEngine. Needed to calculate damage multipliers");
        }
        serviceFactory.Create<WeaponXpDataRequest>().SetAnswer(
            new ServiceAnswer<WeaponXpStaticData>(_xPStaticData =>
            {
                weaponPowerData = _xPStaticData;
            })).Execute();
        if (weaponPowerData == null)
        {
            Utility.Console.LogError("Couldn't find any weapons Xp static meta data for WeaponPowerUpgradeEngine. Needed to calculate damage multipliers");
        }
    }

    public IEntityViewsDB GetEntityViewsDB()
    {   
        return _entityViewBuilder;
    }

    public IEntityViewsDB entityViewsDB
    {
        set { _entityViewBuilder = value; }
    }

    public void Ready() { }

    protected override void Add(StateView entityView)
    {
        if (entityView.Input.IsPowerUpgradable())
        {
            if (_metaDataWeaponUpgrades == null || weaponPowerData == null)
            {
                Utility.Console.LogError("hasMetaDataWeaponUpgrades == null in WeaponPowerUpgradeEngine");
                // The multiplier is deferred until the upgrade and power data arrive, polling once per
                // frame, and skipped if the weapon entity has gone by then.
                TaskRunner.Instance.Run(findWeaponsThatCanBePowerUpgradesAfterWeaponUpgradesHaveBeenLoaded(entityView.ID));
            }
            else
            {
                trySetDamageMultiplier(entityView);
            }
        }
        else
        {
            // Non-upgradable weapons get the neutral value 1 without touching either dataset.
            entityView.State.powerUpgradeDamageMultiplier = 1;
        }
    }

    IEnumerator findWeaponsThatCanBePowerUpgradesAfterWeaponUpgradesHaveBeenLoaded(int entityId)
    {
        // Loops until both fields have been set by their service callbacks.
        while (_metaDataWeaponUpgrades == null || weaponPowerData == null)
        {
            yield return null;
        }

        if (GetEntityViewsDB().TryQueryEntityView(entityId, out StateView weapon))
        {
            trySetDamageMultiplier(weapon);
        }
    }

    void trySetDamageMultiplier(StateView weapon)
    {
        // Item size picks the outer table and the upgrade entry's power index picks the inner
        // entry.
        var itemSize = weapon.Owner.itemDescriptor.itemSize;

        var upgradeDataItemID = CubeTypeUtility.GetItemId(weapon.Owner.itemDescriptor);
        // Throws KeyNotFoundException when the item has no upgrade entry; both tables are
        // expected to be loaded by the caller.
        var weaponPower = _metaDataWeaponUpgrades[upgradeDataItemID].weaponPowerIndex;

        weapon.State.powerUpgradeDamageMultiplier =
            weaponPowerData.allWeaponPowersData[itemSize][weaponPower].damageMultiplier;
    }

    protected override void Remove (StateView entityView)
    {

    }
}
