using System;

/// <summary>
/// The screen and input navigation service: which screen is active, going back, and listeners of
/// screen changes.
/// </summary>
internal interface IInputService
{
    GuiScreens GetActiveScreen();
    void PopCurrentNavigationState(bool restoreInput);
    void __n46c26797cb1a8bf6a1d46024(GuiScreens screen);
    void __nedaa93798a13591110231f81(GuiScreens screen);
    void __nac94f510a57b24f4f20d7a7a(ShortCutMode mode);
    void __n9f0d4efec93f6f5af0d86d04(Action onScreenChanged);
    void __naccc6ca503cf2aab6fa7db33(Action onScreenChanged);
}
