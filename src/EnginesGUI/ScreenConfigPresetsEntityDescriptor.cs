using Svelto.ECS;
namespace EnginesGUI
{
    /// <summary>
    /// Builds the view of the screen configuration presets.
    /// </summary>
    internal class ScreenConfigPresetsEntityDescriptor : GenericEntityDescriptor<ScreenConfigPresetsEntityView>
    {
    }
}
