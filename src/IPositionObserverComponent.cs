using Svelto.Observer;

/// <summary>
/// The observables that tell an entity's position, rotation and state changes, by entity id.
/// </summary>
internal interface IPositionObserverComponent
{
    Observable<int> GetPositionObserver();
    Observable<int> GetRotationObserver();
    Observable<int> GetStateObserver();
}
