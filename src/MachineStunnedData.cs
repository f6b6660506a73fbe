/// <summary>
/// A machine's stun state: which machine, and whether it is now stunned.
/// </summary>
internal struct MachineStunnedData
{
    public int machineId;
    public bool isStunned;
}
