using HSDataStructures;
using Simulation.Hardware;
using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;

/// <summary>
/// A machine as the hover engines see it: its owner, its body, its hover settings and stats.
/// </summary>
internal sealed class HoverEntityView2 : EntityView
{
	public IMachineOwnerComponent ownerComponent;
	public IHoverStatsComponent hoverStats;
	public IMachineUpdateComponent machineUpdate;
	public IRigidBodyComponent rigidBodyComponent;

	public IMachineOwnerComponent machineOwner;
	public IRigidBodyComponent rigidBody;
	public HoverSettings hoverSettings;
	public ControlVectors controlVectors;
	public IMachineFunctionalsComponent machineFunctionals;
	public IMachineStunComponent machineStun;
}
