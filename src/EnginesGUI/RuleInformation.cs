/*
 * Serializable rule entry: a target, a numeric value and a condition that defaults to Any.
 */
using System;
using UnityEngine;
namespace EnginesGUI
{
    [Serializable]
    public class RuleInformation
    {
        public RuleTarget RuleTarget;
        public double RuleValue;
        public RuleCondition RuleCondition = RuleCondition.Any;
    }
}
