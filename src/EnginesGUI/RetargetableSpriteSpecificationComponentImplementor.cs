/*
 * Looks up the sprite name for a named rule through the base class's ConfigurationForRule,
 * returning whether it was found. The explicit ISpriteRules rule count returns the base
 * TargetPanelInstanceId.
 */
using UnityEngine;
namespace EnginesGUI
{
    public class RetargetableSpriteSpecificationComponentImplementor : BaseSpecificationComponentImplementor<string>,
        ISpriteRules
    {
        public bool SpriteTargetForRule(string ruleName, out string spriteName)
        {
            string targetForRule = null;
            bool targetForRule2 = ConfigurationForRule(ruleName, out targetForRule);
            spriteName = targetForRule;
            return targetForRule2;
        }

        int ISpriteRules.GetRuleCount()
        {
            return TargetPanelInstanceId;
        }
    }
}
