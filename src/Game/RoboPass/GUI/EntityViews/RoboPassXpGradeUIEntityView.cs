namespace Game.RoboPass.GUI.EntityViews
{
    using Svelto.ECS;

    /// <summary>
    /// The view of the label of the player's xp grade.
    /// </summary>
    internal class RoboPassXpGradeUIEntityView : EntityView
    {
        public ILabelHolder label;
    }
}
