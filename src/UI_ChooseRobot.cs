/*
 * Entity view that exposes only a robot description component, nothing else.
 */
using Svelto.ECS;

internal sealed class UI_ChooseRobot : EntityView
{
    public IRobotDescriptionComponent descriptionMb;
}
