using Svelto.ECS;

/// <summary>
/// An entity whose transform follows a position source.
/// </summary>
internal sealed class PositionEntityView : EntityView
{
    public PositionSource positionSourceComponent;
    public OwnerComponent transformComponent;
    public IPositionObserverComponent observerComponent;
    public ILocalPlayerComponent localPlayerComponent;
    public IAltitudeComponent altitudeComponent;
    public ICameraTargetComponent cameraTargetComponent;
    public IHudTargetComponent hudTargetComponent;
}
