namespace Game.RoboPass.GUI.EntityViews
{
    using Svelto.ECS;

    /// <summary>
    /// The view of the pass screen's get-premium button.
    /// </summary>
    internal class RoboPassScreenGetPremiumEntityView : EntityView
    {
    }
}
