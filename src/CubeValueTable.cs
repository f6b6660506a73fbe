/// <summary>
/// The value each cube type counts for.
/// </summary>
internal interface CubeValueTable
{
    uint __n1aa2c68ba7119a050bc65e46(CubeTypeID cubeType);

    /// <summary>
    /// Holds the cube type's CPU rating as its value.
    /// </summary>
    void Add(PersistentCubeData cubeData);
}
