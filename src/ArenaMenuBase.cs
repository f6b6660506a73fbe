/// <summary>
/// Base of the arena menus of the pause menu: the widget and rules of its context, and the data
/// it was opened with.
/// </summary>
internal abstract class ArenaMenuBase
{
	protected readonly WidgetData data;

	protected ArenaMenuBase(WidgetContext context, WidgetData data)
	{
		BattleArenaWidget = context.widget;
		ArenaAvailability = context.arenaAvailability;
		TargetRules = context.targetRules;
		PlayerProfile = context.playerProfile;
		this.data = data;
	}

	protected PauseMenuWidgetSimulation BattleArenaWidget { get; private set; }

	protected ArenaAvailability ArenaAvailability { get; private set; }

	protected TargetRules TargetRules { get; private set; }

	protected PlayerProfile PlayerProfile { get; private set; }

	public abstract void ShowSurrenderCoolDown();

	public abstract BackgroundData CheckCanBeAttackedByPlayer();
}
