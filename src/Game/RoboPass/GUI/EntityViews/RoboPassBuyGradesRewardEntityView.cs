/*
 * Entity view giving systems the component of a RoboPass buy-grades reward.
 */
namespace Game.RoboPass.GUI.EntityViews
{
    using Components;
    using EntityDescriptors;
    using Svelto.ECS;

    public class RoboPassBuyGradesRewardEntityView : EntityView
    {
        public IRoboPassBuyGradesRewardComponent roboPassBuyGradesRewardComponent;
    }
}
