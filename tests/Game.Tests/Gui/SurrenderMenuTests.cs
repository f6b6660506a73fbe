/*
 * Builds a pause menu widget whose ranked and normal alert and cooldown objects all start
 * inactive, and drives BattleArenaSurrenderMenu through GameModeService settings and target rules.
 * Surrender is blocked in battle arena once the current player, id 4, is attackable. Team
 * deathmatch allows it even then. The third Configure flag picks the ranked alert and cooldown
 * over the normal ones.
 */
using Simulation.Hardware.Weapons;
using UnityEngine;
using Xunit;

public class SurrenderMenuTests
{
    [Fact]
    public void SurrenderIsRefusedWithTheModesAlertOnlyInAnArenaWhereThePlayerCanBeAttacked()
    {
        using GuiScene scene = new GuiScene();
        GameObject root = scene.Make("pause menu", null, false);
        GameObject alert = scene.Make("alert", root, false), rankedAlert = scene.Make("ranked alert", root, false);
        PauseMenuWidgetSimulation widget = scene.Wired<PauseMenuWidgetSimulation>(root, "battleArenaAlert", alert, "rankedBattleArenaAlert", rankedAlert);
        widget.SurrenderCoolDownBattleArenaObject = scene.Make("cooldown", root, false);
        widget.SurrenderCoolDownBattleArenaRankedModeObject = scene.Make("ranked cooldown", root, false);
        TargetRules rules = new TargetRules();
        PlayerProfile profile = new PlayerProfile();
        // Player 4 is made current, the same id marked attackable below.
        profile.SetCurrent(4);
        BattleArenaSurrenderMenu menu = new BattleArenaSurrenderMenu(new WidgetContext(widget, new ArenaAvailability(), rules, profile), new WidgetData());

        GameModeService.Configure(GameModeType.BattleArena, LobbyType.None, true, false, false);
        // Before the player is attackable, surrender is allowed.
        Assert.Equal(BackgroundData.Allowed, menu.CheckCanBeAttackedByPlayer());
        rules.SetAttackable(TargetType.Player, 4, true);
        Assert.Equal(BackgroundData.Blocked, menu.CheckCanBeAttackedByPlayer());
        // Blocking shows the ranked alert and activates the widget.
        Assert.Equal((true, false, true), (rankedAlert.activeSelf, alert.activeSelf, widget.IsActive()));
        menu.ShowSurrenderCoolDown();
        Assert.Equal((true, false), (widget.SurrenderCoolDownBattleArenaRankedModeObject.activeSelf, widget.SurrenderCoolDownBattleArenaObject.activeSelf));

        GameModeService.Configure(GameModeType.BattleArena, LobbyType.None, false, false, false);
        // Called again only to update the alerts: the normal one shows and the ranked one hides.
        menu.CheckCanBeAttackedByPlayer();
        Assert.Equal((false, true), (rankedAlert.activeSelf, alert.activeSelf));
        GameModeService.Configure(GameModeType.TeamDeathmatch, LobbyType.None, false, false, false);
        Assert.Equal(BackgroundData.Allowed, menu.CheckCanBeAttackedByPlayer());
    }
}
