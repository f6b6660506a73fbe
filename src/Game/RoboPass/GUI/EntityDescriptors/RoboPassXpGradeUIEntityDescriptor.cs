namespace Game.RoboPass.GUI.EntityDescriptors
{
    using Game.RoboPass.GUI.EntityViews;
    using Svelto.ECS;

    /// <summary>
    /// Builds the view of the label of the player's xp grade.
    /// </summary>
    internal class RoboPassXpGradeUIEntityDescriptor : GenericEntityDescriptor<RoboPassXpGradeUIEntityView>
    {
    }
}
