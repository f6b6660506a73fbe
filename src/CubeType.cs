using ExitGames.Client.Photon;

/// <summary>
/// One cube type definition: its id and the properties the server sent for it.
/// </summary>
internal sealed class CubeType
{
    public readonly CubeTypeID id;
    public readonly Hashtable properties;

    public CubeType(CubeTypeID id, Hashtable properties)
    {
        this.id = id;
        this.properties = properties;
    }
}
