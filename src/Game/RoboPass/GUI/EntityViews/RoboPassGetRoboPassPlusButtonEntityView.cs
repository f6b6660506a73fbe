namespace Game.RoboPass.GUI.EntityViews
{
    using Svelto.ECS;

    /// <summary>
    /// The view of the button that gets the pass plus.
    /// </summary>
    internal class RoboPassGetRoboPassPlusButtonEntityView : EntityView
    {
    }
}
