/// <summary>
/// The terrain's reference height that altitudes are measured from: the world's ground plane
/// (y = 0).
/// </summary>
internal sealed class TerrainReferenceHeightService
{
    readonly float _referenceHeight;

    public float GetReferenceHeight()
    {
        return _referenceHeight;
    }
}
