using System.Collections.Generic;

/// <summary>
/// Process-wide caches of server answers: cube type definitions, player avatar data by player id
/// and the room timing data.
/// </summary>
internal static class ImageCache
{
    /// <summary>
    /// Null until the cube types are fetched; clearing it makes the next request fetch again.
    /// </summary>
    internal static Dictionary<CubeTypeID, CubeType> cubeTypes;

    internal static Dictionary<int, byte[]> encryptedAvatarCache = new Dictionary<int, byte[]>();

    internal static Dictionary<int, byte[]> managementHashCache = new Dictionary<int, byte[]>();

    /// <summary>
    /// Null until the room timing data is fetched.
    /// </summary>
    internal static RoomTimingData roomTimingData;
}
