/*
 * Declares an entity built with RoboPassBattleSummaryRewardItemEntityView as its only view.
 */
namespace Game.RoboPass.GUI.EntityDescriptors
{
    using Game.RoboPass.GUI.EntityViews;
    using Svelto.ECS;

    public class BattleSummaryRewardItemEntityDescriptor : GenericEntityDescriptor<RoboPassBattleSummaryRewardItemEntityView>
    {
    }
}
