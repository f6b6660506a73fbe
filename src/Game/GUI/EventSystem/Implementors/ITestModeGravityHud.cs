/*
 * Lets code set the gravity value label's text, which cannot be read back.
 */
namespace Game.GUI.EventSystem.Implementors
{
    internal interface ITestModeGravityHud
    {
        string gravityValueLabelText { set; }
    }
}
