/// <summary>
/// The value each cube type counts for.
/// </summary>
internal interface CubeValueTable
{
    uint GetCubeValue(CubeTypeID cubeType);

    /// <summary>
    /// Holds the cube type's CPU rating as its value.
    /// </summary>
    void Add(PersistentCubeData cubeData);
}
