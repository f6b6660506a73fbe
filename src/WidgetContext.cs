/// <summary>
/// What an arena menu works with: its widget, the arena's availability, the target rules and the
/// local player's profile.
/// </summary>
internal sealed class WidgetContext
{
	public readonly PauseMenuWidgetSimulation widget;
	public readonly ArenaAvailability arenaAvailability;
	public readonly TargetRules targetRules;
	public readonly PlayerProfile playerProfile;

	public WidgetContext(PauseMenuWidgetSimulation widget, ArenaAvailability arenaAvailability, TargetRules targetRules, PlayerProfile playerProfile)
	{
		this.widget = widget;
		this.arenaAvailability = arenaAvailability;
		this.targetRules = targetRules;
		this.playerProfile = playerProfile;
	}
}
