/// <summary>
/// The garage's robot store, as the robot upload presenter receives it.
/// </summary>
internal sealed class GarageRobotStore
{
}
