using Svelto.ECS.Legacy;
using UnityEngine;

/// <summary>
/// Where an entity should be, and the dispatcher that tells when that changes.
/// </summary>
internal interface PositionSource
{
    Vector3 GetPosition();
    Dispatcher<PositionSource, PositionChangedArgs> GetPositionChanged();
}
