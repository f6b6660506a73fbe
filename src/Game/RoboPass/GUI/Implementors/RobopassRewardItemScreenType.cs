/*
 * Names the two battle-summary screens a reward item can appear on.
 */
using System;

namespace Game.RoboPass.GUI.Implementors
{
    [Serializable]
    public enum RobopassRewardItemScreenType
    {
        BattleSummaryNextRewards,
        BattleSummaryRewardsPanel
    }
}
