namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// The cosmetic lists of the robot configuration screen.
	/// </summary>
	internal enum ListGroupSelection
	{
		MothershipBaySkin,
		SpawnEffects,
		DeathEffects
	}
}
