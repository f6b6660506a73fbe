namespace Robocraft.GUI
{
    /// <summary>
    /// What a generic message between GUI components says.
    /// </summary>
    internal enum MessageType
    {
        Show,
        Hide,
        Enable,
        Disable,
        RefreshData,
        SetData,
        ButtonClicked,
        ButtonWithinListClicked,
        TickBoxSet,
        TickBoxCleared,
        SliderValueAdjusting,
        SliderValueConfirmed,
        TextEntryChanged,
        TextEntrySubmitted,
        OnFocus,
        OnUnfocus,
        PopUpListChanged
    }
}
