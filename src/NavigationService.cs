/// <summary>
/// Moves between the GUI screens; it is also the slot the screen states are registered in.
/// </summary>
internal interface NavigationService : ItemSlot2
{
    void ShowScreen(GuiScreens screen);
    void SetNavigationEnabled(bool enabled);
}
