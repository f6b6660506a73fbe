using System.Collections.Generic;

/// <summary>
/// The ids of the machines whose map is kept after they were handed to AI control.
/// </summary>
internal sealed class MachineMapService
{
    readonly HashSet<int> _machineIds = new HashSet<int>();

    public void Register(int machineId)
    {
        _machineIds.Add(machineId);
    }
}
