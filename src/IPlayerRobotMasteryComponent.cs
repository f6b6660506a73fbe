/// <summary>
/// Exposes the read-only mastery level of a player's robot.
/// </summary>
public interface IPlayerRobotMasteryComponent
{
    int masteryLevel { get; }
}
