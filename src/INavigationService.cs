using UnityEngine;

/// <summary>
/// The garage's world mode (build mode or not) and its camera placement.
/// </summary>
internal interface INavigationService
{
    WorldSwitchMode __nab3ef378152de3b2643cecd4();
    void ptl(Vector3 position, Vector3 lookAt);
}
