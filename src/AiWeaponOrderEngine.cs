/// <summary>
/// For AI-owned machines, runs the weapon order command once a stats view matching the machine's
/// ordered item is present. Adding an AI machine view stores its order simulation in pendingOrders
/// under the owner machine id and tries a match at once, and each later AI stats view retries while
/// that id is pending. A match is a stats view in the machine's group whose item descriptor hash
/// code equals the order's first item key.
/// </summary>
internal sealed class AiWeaponOrderEngine : Svelto.ECS.MultiEntityViewsEngine<AiMachineView, StatsView>, Svelto.ECS.IQueryingEntityViewEngine, Svelto.ECS.IEngine
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Svelto.ECS.IEntityViewsDB entityViewsDatabase;

    private readonly AiOrderCallbacks orderCallbacks;
    private WeaponOrderCommand weaponOrderCommand;
    /// <summary>
    /// Keyed by owner machine id. An entry stays until a match is found or the machine view is
    /// removed, and a second add for the same id overwrites it.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<int, Services.WeaponOrder> pendingOrders = new System.Collections.Generic.Dictionary<int, Services.WeaponOrder>();
    /// <summary>
    /// One context is reused for every order; it is set immediately before each Inject and Execute.
    /// </summary>
    private OrderContext orderContext = new OrderContext();

    public AiWeaponOrderEngine(AiOrderCallbacks callbacks, Svelto.Command.ICommandFactory commandFactory)
    {
        orderCallbacks = callbacks;
        weaponOrderCommand = commandFactory.Build<WeaponOrderCommand>();
    }

    private Svelto.ECS.IEntityViewsDB GetEntityViewsDB()
    {
        return entityViewsDatabase;
    }

    public Svelto.ECS.IEntityViewsDB entityViewsDB
    {
        set { entityViewsDatabase = value; }
    }

    public void Ready()
    {
    }

    protected override void Add(AiMachineView machineView)
    {
        if (machineView.ownerComponent.ownedByAi)
        {
            int machineId = machineView.ownerComponent.ownerMachineId;
            Services.Simulation.WeaponOrderSimulation simulation = machineView.weaponOrderSimulationHolder.GetWeaponOrderSimulation();
            pendingOrders[machineId] = (Services.WeaponOrder)simulation;
            TrySelectOrderedItem(machineId);
        }
    }

    protected override void Remove(AiMachineView machineView)
    {
        if (machineView.ownerComponent.ownedByAi)
        {
            pendingOrders.Remove(machineView.ownerComponent.ownerMachineId);
        }
    }

    protected override void Add(StatsView statsView)
    {
        if (statsView.ownerComponent.IsOwnedByAi())
        {
            int machineId = statsView.ownerComponent.GetOwnerMachineId();
            if (pendingOrders.ContainsKey(machineId))
            {
                TrySelectOrderedItem(machineId);
            }
        }
    }

    protected override void Remove(StatsView statsView)
    {
        if (statsView.ownerComponent.IsOwnedByAi())
        {
            statsView.selectableComponent.selected = false;
        }
    }

    /// <summary>
    /// Needs entityViewsDatabase set and a pendingOrders entry for machineId, because the indexer
    /// throws KeyNotFoundException otherwise. With no matching view the order stays pending.
    /// </summary>
    private void TrySelectOrderedItem(int machineId)
    {
        int index;
        ItemDescriptor itemDescriptor;
        StatsView[] statsViews;
        int orderKey;
        StatsView statsView;
        int count;

        statsViews = GetEntityViewsDB().QueryGroupedEntityViewsAsArray<StatsView>(machineId, out count);
        orderKey = pendingOrders[machineId].GetFirstItemDescriptorKey();

        for (index = 0; index < count; index++)
        {
            statsView = statsViews[index];
            itemDescriptor = statsView.itemDescriptorComponent.itemDescriptor;
            if (MatchesKey(itemDescriptor, orderKey))
            {
                orderContext.Set(machineId, itemDescriptor);
                weaponOrderCommand.Inject(orderContext);
                weaponOrderCommand.Execute();
                orderCallbacks.OnItemSelected(machineId, itemDescriptor);
                // Removing the entry keeps later stats views for this machine from running the
                // command again.
                pendingOrders.Remove(machineId);
                return;
            }
        }
    }

    private static bool MatchesKey(ItemDescriptor itemDescriptor, int key)
    {
        return itemDescriptor.GetHashCode() == key;
    }
}
