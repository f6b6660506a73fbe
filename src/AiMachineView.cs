/*
 * Entity view giving engines a machine's owner and its weapon order holder.
 */
using Simulation.Hardware;
using Svelto.ECS;

internal sealed class AiMachineView : EntityView
{
    public IMachineOwnerComponent ownerComponent;
    public IWeaponOrderSimulationHolder weaponOrderSimulationHolder;
}
