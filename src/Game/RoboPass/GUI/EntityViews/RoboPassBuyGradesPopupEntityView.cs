/*
 * Entity view giving systems the component of the RoboPass buy-grades popup.
 */
namespace Game.RoboPass.GUI.EntityViews
{
    using Components;
    using EntityDescriptors;
    using Svelto.ECS;

    public class RoboPassBuyGradesPopupEntityView : EntityView
    {
        public IRoboPassBuyGradesPopupComponent roboPassBuyGradesPopupComponent;
    }
}
