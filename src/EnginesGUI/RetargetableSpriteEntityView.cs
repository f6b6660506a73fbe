using Svelto.ECS;
namespace EnginesGUI
{
    /// <summary>
    /// A retargetable sprite: the sprite it retargets and the sprite name for each rule.
    /// </summary>
    internal class RetargetableSpriteEntityView : EntityView
    {
        public IStringRetargetable retargetable;
        public ISpriteRules rules;
    }
}
