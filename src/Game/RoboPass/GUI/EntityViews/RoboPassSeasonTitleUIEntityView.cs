namespace Game.RoboPass.GUI.EntityViews
{
    using Svelto.ECS;

    /// <summary>
    /// The view of the label of the season's title.
    /// </summary>
    internal class RoboPassSeasonTitleUIEntityView : EntityView
    {
        public ILabelHolder label;
    }
}
