using System;
using EventSystem.DataStructures;

/// <summary>
/// Tells its listeners when the planet changes.
/// </summary>
internal sealed class EntityBuilder
{
    public event Action<Planet> planetChanged = delegate { };

    public void AddPlanetChangedListener(Action<Planet> listener)
    {
        planetChanged += listener;
    }
}
