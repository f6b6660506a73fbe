/*
 * Declares entity views and a descriptor for the Svelto ECS entity database. ModelEntityView
 * carries a ViewModel, MachineEntityView2 groups a machine's visibility, owner, config and
 * placement data, and ViewDescriptor gives each entity an ItemView and a ShipView.
 */
using Svelto.ECS;

sealed class ModelEntityView : EntityView
{
    public ViewModel Model;
}

sealed class ViewDescriptor : EntityDescriptor
{
    /// <summary>
    /// One static builder array is shared by every descriptor instance.
    /// </summary>
    static readonly IEntityViewBuilder[] _entityViewBuilder = {new EntityViewBuilder<ItemView>(),
                                                                   new EntityViewBuilder<ShipView>()};
    
    public ViewDescriptor() : base(_entityViewBuilder) { }
}

sealed class MachineEntityView2 : EntityView
{
    public Simulation.IMachineVisibilityComponent visibilityComponent;
    public Simulation.Hardware.IMachineOwnerComponent ownerComponent;
    public MachineConfig Config;
    public MachinePlacement placement;
}
