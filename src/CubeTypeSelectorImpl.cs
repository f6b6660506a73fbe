/*
 * Keeps the placement selection in fields and passes changes on through three multicast delegates,
 * each starting as an empty delegate, so invoking one needs no null check even before any listener
 * is added.
 */
using System;

/// <summary>
/// The cube type selected for placement, with its count, flags and key. Setting the type, the count
/// or the key tells the listeners of that kind.
/// </summary>
internal sealed class CubeTypeSelectorImpl : CubeTypeSelector
{
    CubeTypeID _cubeType;
    int _count;
    byte _flags;
    PlanetColor _key;
    Action<CubeTypeID> _onCubeType = delegate { };
    Action<PlanetColor> _onCubeSelected = delegate { };
    Action<int> _onCount = delegate { };

    public void AddCubeTypeListener(Action<CubeTypeID> listener)
    {
        _onCubeType += listener;
    }

    /// <summary>
    /// Removing a listener that was never added leaves the delegate unchanged, and the initial
    /// empty delegate always stays, so later invocations still work.
    /// </summary>
    public void RemoveCubeTypeListener(Action<CubeTypeID> listener)
    {
        _onCubeType -= listener;
    }

    public void AddCubeSelectedListener(Action<PlanetColor> listener)
    {
        _onCubeSelected += listener;
    }

    public void RemoveCubeSelectedListener(Action<PlanetColor> listener)
    {
        _onCubeSelected -= listener;
    }

    public void AddCountListener(Action<int> listener)
    {
        _onCount += listener;
    }

    public void RemoveCountListener(Action<int> listener)
    {
        _onCount -= listener;
    }

    public void SetSelectedCubeType(CubeTypeID cubeType)
    {
        // The field is written before listeners run, so a listener that calls GetSelectedCubeType
        // sees the new type.
        _cubeType = cubeType;
        _onCubeType(cubeType);
    }

    public CubeTypeID GetSelectedCubeType()
    {
        return _cubeType;
    }

    public void SetCubeCount(int count)
    {
        _count = count;
        _onCount(count);
    }

    public int GetCubeCount()
    {
        return _count;
    }

    public void SetCubeFlags(byte flags)
    {
        // Unlike the type, count and key, setting the flags tells no listener.
        _flags = flags;
    }

    public byte GetCubeFlags()
    {
        return _flags;
    }

    public void SetCubeKey(PlanetColor key)
    {
        _key = key;
        _onCubeSelected(key);
    }

    public PlanetColor GetCubeKey()
    {
        return _key;
    }
}
