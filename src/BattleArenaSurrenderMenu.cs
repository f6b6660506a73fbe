using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// Surrender menu for battle arenas, with a surrender cooldown indicator and a check
/// that refuses surrender while the player can still be attacked.
/// </summary>
internal sealed class BattleArenaSurrenderMenu : ArenaMenuBase {
    /// <summary>
    /// Initializes the menu with its widget context and data.
    /// </summary>
    /// <param name="context">The widget context.</param>
    /// <param name="data">The widget data.</param>
    public BattleArenaSurrenderMenu(WidgetContext context, WidgetData data) : base(context, data) {
    }

    /// <summary>
    /// Shows the surrender cooldown object that matches the current game mode.
    /// </summary>
    public override void ShowSurrenderCoolDown() {
        // Only the object for the current mode is activated; this method never deactivates either
        // object.
        if (GameModeService.IsRankedMode()) {
            BattleArenaWidget.SurrenderCoolDownBattleArenaRankedModeObject.SetActive(true);
        } else {
            BattleArenaWidget.SurrenderCoolDownBattleArenaObject.SetActive(true);
        }
    }

    /// <summary>
    /// Checks whether arenas are available and the player can be attacked.
    /// Shows an alert for the current game mode if so.
    /// </summary>
    /// <returns>Blocked if the player can be attacked, Allowed otherwise.</returns>
    public override BackgroundData CheckCanBeAttackedByPlayer() {
        // CanBeAttacked is only evaluated when arenas are available, so with no arenas surrender
        // is allowed without consulting the target rules.
        if (ArenaAvailability.IsAvailable() &&
            TargetRules.CanBeAttacked(TargetType.Player, PlayerProfile.GetCurrent())) {
            // Show an alert based on the current game mode.
            if (GameModeService.IsRankedMode()) {
                BattleArenaWidget.Show(PauseMenuWidgetSimulation.AlertWindowType.RankedBattleArena);
            } else {
                BattleArenaWidget.Show(PauseMenuWidgetSimulation.AlertWindowType.BattleArena);
            }
            // The alert is always shown before Blocked is returned, so every refusal is visible to
            // the player.
            return BackgroundData.Blocked;
        }

        return BackgroundData.Allowed;
    }
}
