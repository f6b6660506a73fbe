using EventSystem.Components;
using Svelto.ECS;

/// <summary>
/// A cooldown timer label.
/// </summary>
internal sealed class TimerEntityView : EntityView
{
    public IEventSystemTimerUIComponent eventSystemTimerUIComponent;
}
