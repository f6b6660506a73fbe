using System.Collections;
using System.Collections.Generic;

using Svelto.ECS;
using Svelto.ServiceLayer;
using Svelto.IoC;
using Svelto.Tasks;
using Utility;

/// <summary>
/// Copies per-item movement and carry limits from server stats onto each machine item view as it is
/// added.
/// </summary>
sealed class ItemSpeedEngine : SingleEntityViewEngine<MachineItemView>, IInitialize
{
    [Inject]
    internal IServiceRequestFactory ServiceRequestFactory
    {
        private get { return serviceRequestFactory; } set{ serviceRequestFactory = value; }
    }
    
    public void OnDependenciesInjected()
    {
        // Stats load asynchronously; Add looks them up, so items added before the load finishes
        // find no dictionary.
        TaskRunner.Instance.Run(LoadStats);
    }
    
    IEnumerator LoadStats()
    {
        TaskService<MovementStatsAnswer> loadTask = ServiceRequestFactory.Create<IAbiServiceRequest>().AsTask();

        yield return loadTask;

        // On failure the dictionary stays unset and every later Add cannot find a template.
        if (loadTask.succeeded)
            statsByItemId = loadTask.result.GetMovementStats();
        else
            Console.LogError(StringLookup.iiz(115412861) + loadTask.behaviour.exceptionThrown);
            
        yield break;
    }
    
    protected override void Add(MachineItemView itemView)
    {
        var itemId = CubeTypeUtility.nlp(itemView.lyc.itemDescriptor);
        // Throws if the item id has no stats entry; there is no fallback template.
        var template = statsByItemId[itemId];

        ApplyStats(itemView, template);
    }

    protected override void Remove(MachineItemView itemView)
    {
    }

    /// <summary>
    /// Maps the loaded stats onto movement and carry fields in a fixed pairing; each getter feeds
    /// exactly one field.
    /// </summary>
    void ApplyStats(MachineItemView itemView, WeaponStats template)
    {
        itemView.lyd.horizontalMaxSpeed = template.GetMinRange();
        itemView.lyd.verticalMaxSpeed = template.GetMaxRange();
        itemView.lyd.speedBoost = template.GetAccuracy();
        itemView.lyd.minRequiredItems = template.GetBurstCount();
        itemView.lyd.minRequiredItemsModifier = template.GetCooldown();
        itemView.lye.maxCarryMass = template.GetSpread();
        itemView.lyf.lightMachineMass = template.GetRecoil();
        itemView.lyf.heavyMachineMass = template.GetVelocity();
    }

    IServiceRequestFactory serviceRequestFactory;

    IDictionary<int, WeaponStats> statsByItemId;
}
