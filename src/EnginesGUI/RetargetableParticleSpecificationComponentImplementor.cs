/*
 * Looks up the particle configuration for a named rule through the base class's
 * ConfigurationForRule. It returns whether a match was found and passes the match out; the
 * explicit TeamBaseConfig rule count returns the base TargetPanelInstanceId.
 */
using UnityEngine;
namespace EnginesGUI
{
    public class RetargetableParticleSpecificationComponentImplementor : BaseSpecificationComponentImplementor<ParticleConfiguration>,
        TeamBaseConfig
    {
        public bool ParticleTargetForRule(string ruleName, out ParticleConfiguration particleConfig)
        {
            ParticleConfiguration targetForRule = null;
            bool targetForRule2 = ConfigurationForRule(ruleName, out targetForRule);
            particleConfig = targetForRule;
            return targetForRule2;
        }

        int TeamBaseConfig.GetRuleCount()
        {
            return TargetPanelInstanceId;
        }
    }
}
