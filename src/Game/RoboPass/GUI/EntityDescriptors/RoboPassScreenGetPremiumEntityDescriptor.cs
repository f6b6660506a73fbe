namespace Game.RoboPass.GUI.EntityDescriptors
{
    using Game.RoboPass.GUI.EntityViews;
    using Svelto.ECS;

    /// <summary>
    /// Builds the view of the pass screen's get-premium button.
    /// </summary>
    internal class RoboPassScreenGetPremiumEntityDescriptor : GenericEntityDescriptor<RoboPassScreenGetPremiumEntityView>
    {
    }
}
