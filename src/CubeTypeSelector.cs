/// <summary>
/// Holds a selected cube type, a count, byte flags and a PlanetColor key, each with get and set
/// methods. Callers can add and remove listeners that take a CubeTypeID, a PlanetColor or an int
/// count.
/// </summary>
interface CubeTypeSelector
{
    void AddCubeTypeListener(System.Action<CubeTypeID> listener);
    void RemoveCubeTypeListener(System.Action<CubeTypeID> listener);
    void AddCubeSelectedListener(System.Action<PlanetColor> listener);
    void RemoveCubeSelectedListener(System.Action<PlanetColor> listener);
    void AddCountListener(System.Action<int> listener);
    void RemoveCountListener(System.Action<int> listener);
    void SetSelectedCubeType(CubeTypeID cubeType);
    CubeTypeID GetSelectedCubeType();
    void SetCubeCount(int count);
    int GetCubeCount();
    void SetCubeFlags(byte flags);
    byte GetCubeFlags();
    void SetCubeKey(PlanetColor key);
    PlanetColor GetCubeKey();
}
