/// <summary>
/// A position change of an entity, and whether it was a teleport.
/// </summary>
internal struct PositionChangedArgs
{
    public int entityId;
    public bool isTeleport;

    public PositionChangedArgs(int entityId, bool isTeleport)
    {
        this.entityId = entityId;
        this.isTeleport = isTeleport;
    }
}
