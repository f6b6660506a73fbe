/// <summary>
/// Whether the player may upload robots.
/// </summary>
internal sealed class aau
{
	internal enum aaw
	{
		Eligible,
		NotEligible,
		Restricted
	}

	internal aaw eligibility { get; set; }

	internal aaw nrf()
	{
		return eligibility;
	}
}
