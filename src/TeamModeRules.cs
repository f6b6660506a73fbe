/// <summary>
/// When the team modes can be chosen: from the slot index they unlock at onwards.
/// </summary>
internal sealed class TeamModeRules
{
	const int UnlockSlotIndex = 0;

	internal GameModeAvailabilityState GetAvailability(SlotKey slotKey)
	{
		return slotKey != null && slotKey.GetSlotIndex() >= UnlockSlotIndex ? GameModeAvailabilityState.Enabled : GameModeAvailabilityState.PlayerLevelTooLow;
	}
}
