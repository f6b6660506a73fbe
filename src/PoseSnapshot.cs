/// <summary>
/// Pairs a compressed Byte3 position with a full Quaternion rotation.
/// </summary>
internal struct PoseSnapshot
{
    public Byte3 CompressedPosition;
    public UnityEngine.Quaternion Rotation;
}
