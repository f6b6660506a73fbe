namespace Robocraft.GUI
{
    /// <summary>
    /// The kinds of GUI component the component factory creates; a kind's name is the name its
    /// component is registered under.
    /// </summary>
    internal enum GUIComponentType
    {
        Button,
        TextEntry,
        TextLabel
    }
}
