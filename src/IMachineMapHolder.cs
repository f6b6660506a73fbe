interface IMachineMapHolder
{
    /// <summary>
    /// Read-write slot, so any holder of this interface can replace the map.
    /// </summary>
    ahl machineMap {get;set;}
}
