/*
 * Entity view through which systems reach a battle summary reward item's component; Svelto fills
 * the field.
 */
namespace Game.RoboPass.GUI.EntityViews
{
    using Components;
    using EntityDescriptors;
    using Svelto.ECS;

    public class RoboPassBattleSummaryRewardItemEntityView : EntityView
    {
        public IRoboPassBattleSummaryRewardItemComponent rewardItemComponent;
    }
}
