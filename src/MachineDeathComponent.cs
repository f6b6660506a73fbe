/// <summary>
/// Whether a machine is dead.
/// </summary>
internal sealed class MachineDeathComponent
{
}
