/// <summary>
/// When the battle arena can be chosen: from the slot index it unlocks at onwards.
/// </summary>
internal sealed class BattleArenaRules
{
	const int UnlockSlotIndex = 1;

	internal GameModeAvailabilityState GetAvailability(SlotKey slotKey)
	{
		return slotKey != null && slotKey.GetSlotIndex() >= UnlockSlotIndex ? GameModeAvailabilityState.Enabled : GameModeAvailabilityState.PlayerLevelTooLow;
	}
}
