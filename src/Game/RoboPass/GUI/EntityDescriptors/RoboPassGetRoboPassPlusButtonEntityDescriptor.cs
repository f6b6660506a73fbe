namespace Game.RoboPass.GUI.EntityDescriptors
{
    using Game.RoboPass.GUI.EntityViews;
    using Svelto.ECS;

    /// <summary>
    /// Builds the view of the button that gets the pass plus.
    /// </summary>
    internal class RoboPassGetRoboPassPlusButtonEntityDescriptor : GenericEntityDescriptor<RoboPassGetRoboPassPlusButtonEntityView>
    {
    }
}
