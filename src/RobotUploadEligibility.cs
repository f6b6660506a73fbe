/// <summary>
/// Whether the player may upload robots.
/// </summary>
internal sealed class RobotUploadEligibility
{
	internal enum RobotUploadEligibilityStatus
	{
		Eligible,
		NotEligible,
		Restricted
	}

	internal RobotUploadEligibilityStatus eligibility { get; set; }

	internal RobotUploadEligibilityStatus GetEligibility()
	{
		return eligibility;
	}
}
