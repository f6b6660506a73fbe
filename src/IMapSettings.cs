using EventSystem.DataStructures;

/// <summary>
/// The map's settings, which carry its gravity.
/// </summary>
internal interface IMapSettings
{
    GravitySettings gravitySettings { get; }
}
