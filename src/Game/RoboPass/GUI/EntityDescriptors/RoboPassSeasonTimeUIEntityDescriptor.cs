namespace Game.RoboPass.GUI.EntityDescriptors
{
    using Game.RoboPass.GUI.EntityViews;
    using Svelto.ECS;

    /// <summary>
    /// Builds the view of the label of the season's remaining time.
    /// </summary>
    internal class RoboPassSeasonTimeUIEntityDescriptor : GenericEntityDescriptor<RoboPassSeasonTimeUIEntityView>
    {
    }
}
