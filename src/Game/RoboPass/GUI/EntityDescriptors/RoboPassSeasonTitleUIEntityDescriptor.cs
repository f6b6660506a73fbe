namespace Game.RoboPass.GUI.EntityDescriptors
{
    using Game.RoboPass.GUI.EntityViews;
    using Svelto.ECS;

    /// <summary>
    /// Builds the view of the label of the season's title.
    /// </summary>
    internal class RoboPassSeasonTitleUIEntityDescriptor : GenericEntityDescriptor<RoboPassSeasonTitleUIEntityView>
    {
    }
}
