/*
 * Component that passes each SetMode value to every registered listener. The empty starting
 * delegate lets SetMode run safely with no listeners.
 */
using System;

internal sealed class ModeNotifier : CubeComponent, IComponentBase, Svelto.ES.Legacy.IComponent
{
    Action<MMode> onModeChanged = delegate { };

    public void AddModeListener(Action<MMode> listener)
    {
        onModeChanged += listener;
    }

    public void RemoveModeListener(Action<MMode> listener)
    {
        onModeChanged -= listener;
    }

    public void SetMode(MMode mode)
    {
        onModeChanged(mode);
    }
}
