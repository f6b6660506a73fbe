/*
 * Declares the entity views an entity built from this descriptor receives: item, control, weapon
 * and status views. The builder array is static, so every instance passes the same one to the base
 * constructor.
 */
using Allegiance;
using Simulation.Hardware.Machine;
using Simulation.Hardware.Weapons;
using Svelto.ECS;

    internal sealed class MachineEntityDescriptor : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _entityViewBuilders =
        {
            new EntityViewBuilder<ItemView>(),
            new EntityViewBuilder<ControlView2>(),
            new EntityViewBuilder<WeaponEntityView3>(),
            new EntityViewBuilder<StatusView>()
        };

        public MachineEntityDescriptor() : base(_entityViewBuilders)
        {}
    }
