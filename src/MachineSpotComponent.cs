/// <summary>
/// Whether a machine is spotted.
/// </summary>
internal sealed class MachineSpotComponent
{
}
