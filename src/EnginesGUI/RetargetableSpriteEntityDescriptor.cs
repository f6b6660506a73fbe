using Svelto.ECS;
namespace EnginesGUI
{
    /// <summary>
    /// Builds the view of a retargetable sprite.
    /// </summary>
    internal class RetargetableSpriteEntityDescriptor : GenericEntityDescriptor<RetargetableSpriteEntityView>
    {
    }
}
