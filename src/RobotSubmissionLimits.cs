/// <summary>
/// The robot submission limits: the value a submitted robot is worth.
/// </summary>
internal sealed class RobotSubmissionLimits
{
	public readonly int submissionValue;

	public RobotSubmissionLimits(int submissionValue)
	{
		this.submissionValue = submissionValue;
	}
}
