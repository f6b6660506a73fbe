/// <summary>
/// The state of a robot's settings that the settings keys' state dispatcher sends.
/// </summary>
internal sealed class RobotSettings
{
}
