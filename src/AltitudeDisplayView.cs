using Svelto.ECS;

/// <summary>
/// A HUD that shows a machine's altitude.
/// </summary>
internal sealed class AltitudeDisplayView : EntityView
{
    public IAltitudeDisplay altitudeDisplayComponent;
}
