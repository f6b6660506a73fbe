/*
 * Fetches the custom game's auto-heal settings. The request carries no parameters, and the
 * answer's enable flag, wait time and full-heal time become one settings object.
 */
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the auto-heal settings of the current custom game.
/// </summary>
internal sealed class HealthSettingsRequestImpl : RequestBase<AutoRegenHealthSettingsData>, HealthSettingsRequest
{
	public HealthSettingsRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.HealthSettings;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override AutoRegenHealthSettingsData ProcessResponse(OperationResponse response)
	{
		// Each parameter is unboxed with a direct cast, so it must be present with exactly this
		// type; a missing key or another boxed type throws.
		bool enabled = (bool)response.Parameters[(byte)WebServicesParameterCode.EnableAutoHeal];
		float waitSeconds = (float)response.Parameters[(byte)WebServicesParameterCode.SecondsToWaitForHeal];
		float fullHealSeconds = (float)response.Parameters[(byte)WebServicesParameterCode.SecondsToFullHeal];
		return new AutoRegenHealthSettingsData(enabled, waitSeconds, fullHealSeconds);
	}
}
