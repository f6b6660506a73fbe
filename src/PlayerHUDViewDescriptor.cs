using Svelto.ECS;

/// <summary>
/// A HUD that shows a machine's speed.
/// </summary>
internal sealed class PlayerHUDViewDescriptor : EntityView
{
    public ISpeedDisplay hudViewController;
}
