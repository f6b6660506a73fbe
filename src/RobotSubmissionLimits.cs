/// <summary>
/// The robot submission limits: the value a submitted robot is worth.
/// </summary>
internal sealed class RobotSubmissionLimits
{
	public readonly int agvy;

	public RobotSubmissionLimits(int submissionValue)
	{
		agvy = submissionValue;
	}
}
