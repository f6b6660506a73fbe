/// <summary>
/// Modes count from 0 by order, so an unset mode is NoKeyboardInputAllowed; append new ones to keep
/// numbers.
/// </summary>
public enum ShortCutMode
{
    NoKeyboardInputAllowed,     // FO3 and FO4
    OnlyEsc,                    // escape only
    OnlyGUINoSwitching,         // only Toggle in GUI Keys without shortcuts for control
    AllShortCuts,               // Toggle GUI and Buttons using shortcuts
    AnyKeyClear,                // any keys clear the controller.keysDown list
    BuildShortCuts,             // Shortcuts for building tutorial
    AllExceptEsc,               // all shortcuts for CRF but not ESC
}
