using System;

/// <summary>
/// The screen and input navigation service: which screen is active, going back, and listeners of
/// screen changes.
/// </summary>
internal interface IInputService
{
    GuiScreens GetActiveScreen();
    void PopCurrentNavigationState(bool restoreInput);
    void NavigateToScreen(GuiScreens screen);
    void CloseScreen(GuiScreens screen);
    void SetShortCutMode(ShortCutMode mode);
    void AddScreenChangedListener(Action onScreenChanged);
    void RemoveScreenChangedListener(Action onScreenChanged);
}
