/// <summary>
/// Wraps one machine id in an immutable reference-type holder.
/// </summary>
internal sealed class MachineIdHolder
{
    public readonly int MachineId;
    public MachineIdHolder(int machineId) { MachineId = machineId; }
}
