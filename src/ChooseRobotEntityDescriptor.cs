using Svelto.ECS;

/// <summary>
/// Builds one UI_ChooseRobot view for each choose-robot slot.
/// </summary>
internal sealed class ChooseRobotEntityDescriptor : GenericEntityDescriptor<UI_ChooseRobot>
{
}
