using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Builds the cube type table from the server's definitions, keyed by the type id's text.
/// </summary>
internal static class CubeTypeFactory
{
    public static Dictionary<CubeTypeID, CubeType> Create(Dictionary<string, Hashtable> cubeData)
    {
        var cubeTypes = new Dictionary<CubeTypeID, CubeType>(cubeData.Count);
        foreach (KeyValuePair<string, Hashtable> entry in cubeData)
        {
            CubeTypeID id = new CubeTypeID(uint.Parse(entry.Key));
            cubeTypes.Add(id, new CubeType(id, entry.Value));
        }
        return cubeTypes;
    }
}
