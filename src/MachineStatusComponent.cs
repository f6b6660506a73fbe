/// <summary>
/// The status of a machine.
/// </summary>
internal sealed class MachineStatusComponent
{
}
