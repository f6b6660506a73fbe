using UnityEngine;

/// <summary>
/// The garage's world mode (build mode or not) and its camera placement.
/// </summary>
internal interface INavigationService
{
    WorldSwitchMode GetCurrentWorldMode();
    void PlaceCamera(Vector3 position, Vector3 lookAt);
}
