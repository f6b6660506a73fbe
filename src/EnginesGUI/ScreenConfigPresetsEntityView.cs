using Svelto.ECS;
namespace EnginesGUI
{
    /// <summary>
    /// The entity view of the screen configuration presets; its engines read none of its components.
    /// </summary>
    internal class ScreenConfigPresetsEntityView : EntityView
    {
    }
}
