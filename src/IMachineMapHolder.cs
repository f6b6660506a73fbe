/// <summary>
/// Holds a read-write MachineMap reference.
/// </summary>
interface IMachineMapHolder
{
    MachineMap machineMap {get;set;}
}
