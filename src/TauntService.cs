using UnityEngine;

/// <summary>
/// Knows the taunt groups and the cubes of the local machine, and picks where a taunt mask shows.
/// </summary>
internal interface TauntService
{
    void Initialise(TauntsDeserialisedData configData);
    void CubePlaced(Int3 gridPosition, uint cubeTypeId, byte rotation, object cube);
    bool GetRandomActivationInfo(out string groupName, out Vector3 localPosition, out Taunts.MaskOrientation orientation);
    Vector3 CalculateRelativeMachineMaskOffset(string groupName, Vector3 localPosition, Quaternion rotation);
}
