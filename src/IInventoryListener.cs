/// <summary>
/// Receives added and removed cube entries by Byte3 position, plus bulk robot clear and set calls.
/// </summary>
interface IInventoryListener
{
    void HandleAdded(Byte3 position, CubeEntry entry);
    void HandleRemoved(Byte3 position, CubeEntry entry);
    void ClearRobots();
    void SetRobots(CubeEntry[] entries);
}
