using System;

/// <summary>
/// Tells listeners which item a machine selected, and which crosshair is shown.
/// </summary>
internal sealed class AiOrderCallbacks
{
    event Action<int, ItemDescriptor> _onItemSelected;
    event Action<CrosshairType> _onCrosshairChanged;

    public void RegisterItemListener(Action<int, ItemDescriptor> listener)
    {
        _onItemSelected += listener;
    }

    public void UnregisterItemListener(Action<int, ItemDescriptor> listener)
    {
        _onItemSelected -= listener;
    }

    public void OnItemSelected(int machineId, ItemDescriptor itemDescriptor)
    {
        if (_onItemSelected != null)
            _onItemSelected(machineId, itemDescriptor);
    }

    /// <summary>
    /// Adds a crosshair listener.
    /// </summary>
    public void RegisterCrosshairListener(Action<CrosshairType> listener)
    {
        _onCrosshairChanged += listener;
    }

    /// <summary>
    /// Removes a crosshair listener.
    /// </summary>
    public void UnregisterCrosshairListener(Action<CrosshairType> listener)
    {
        _onCrosshairChanged -= listener;
    }
}
