namespace Game.RoboPass.GUI.EntityDescriptors
{
    using Game.RoboPass.GUI.EntityViews;
    using Svelto.ECS;

    /// <summary>
    /// Builds the view of the button that shows the buy-grades popup.
    /// </summary>
    internal class RoboPassShowBuyGradesPopupButtonEntityDescriptor : GenericEntityDescriptor<RoboPassShowBuyGradesPopupButtonEntityView>
    {
    }
}
