using Svelto.ECS;
namespace EnginesGUI
{
    /// <summary>
    /// The screen configuration presets: the anchor configuration for each rule.
    /// </summary>
    internal class ScreenConfigPresetsEntityView : EntityView
    {
        public IAnchorConfigurationProvider anchors;
    }
}
