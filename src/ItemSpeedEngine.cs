/*
 * Loads movement stats from a service once dependencies are injected and writes them into each
 * machine item view as it is added. LoadStats runs as a task and fills statsByItemId, which Add
 * indexes by the item's id, so Add depends on that load having succeeded first.
 */
using System.Collections;
using System.Collections.Generic;

using Svelto.ECS;
using Svelto.ServiceLayer;
using Svelto.IoC;
using Svelto.Tasks;
using Utility;

sealed class ItemSpeedEngine : SingleEntityViewEngine<MachineItemView>, IInitialize
{
    [Inject]
    internal IServiceRequestFactory ServiceRequestFactory
    {
        private get { return serviceRequestFactory; } set{ serviceRequestFactory = value; }
    }
    
    public void OnDependenciesInjected()
    {
        TaskRunner.Instance.Run(LoadStats);
    }
    
    IEnumerator LoadStats()
    {
        TaskService<MovementStatsAnswer> loadTask = ServiceRequestFactory.Create<IAbiServiceRequest>().AsTask();

        yield return loadTask;

        // On failure statsByItemId stays unset and only the exception is logged.
        if (loadTask.succeeded)
            statsByItemId = loadTask.result.GetMovementStats();
        else
            Console.LogError(StringLookup.iiz(115412861) + loadTask.behaviour.exceptionThrown);
            
        yield break;
    }
    
    protected override void Add(MachineItemView itemView)
    {
        var itemId = CubeTypeUtility.GetItemId(itemView.descriptorComponent.itemDescriptor);
        // The id comes from the item descriptor; each added item needs an entry in the loaded map.
        var template = statsByItemId[itemId];

        ApplyStats(itemView, template);
    }

    /// <summary>
    /// Nothing to undo here: the stats were written into the view's own components.
    /// </summary>
    protected override void Remove(MachineItemView itemView)
    {
    }

    /// <summary>
    /// Each movement or mass field takes one WeaponStats getter's value, in the pairs listed.
    /// </summary>
    void ApplyStats(MachineItemView itemView, WeaponStats template)
    {
        itemView.movementComponent.horizontalMaxSpeed = template.GetMinRange();
        itemView.movementComponent.verticalMaxSpeed = template.GetMaxRange();
        itemView.movementComponent.speedBoost = template.GetAccuracy();
        itemView.movementComponent.minRequiredItems = template.GetBurstCount();
        itemView.movementComponent.minRequiredItemsModifier = template.GetCooldown();
        itemView.carryMassComponent.maxCarryMass = template.GetSpread();
        itemView.machineMassComponent.lightMachineMass = template.GetRecoil();
        itemView.machineMassComponent.heavyMachineMass = template.GetVelocity();
    }

    IServiceRequestFactory serviceRequestFactory;

    IDictionary<int, WeaponStats> statsByItemId;
}
