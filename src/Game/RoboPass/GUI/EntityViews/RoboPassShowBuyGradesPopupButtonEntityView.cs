namespace Game.RoboPass.GUI.EntityViews
{
    using Svelto.ECS;

    /// <summary>
    /// The view of the button that shows the buy-grades popup.
    /// </summary>
    internal class RoboPassShowBuyGradesPopupButtonEntityView : EntityView
    {
    }
}
