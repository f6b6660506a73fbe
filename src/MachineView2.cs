using Svelto.ECS;

/// <summary>
/// A machine and whether it is dead.
/// </summary>
internal sealed class MachineView2 : EntityView
{
    public IMachineDeadComponent healthComponent;
}
