namespace Game.RoboPass.GUI.EntityViews
{
    using Svelto.ECS;

    /// <summary>
    /// The view of the label of the season's remaining time.
    /// </summary>
    internal class RoboPassSeasonTimeUIEntityView : EntityView
    {
        public ILabelHolder label;
    }
}
