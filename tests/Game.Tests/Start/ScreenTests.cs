/*
 * Starts the host with wired screens and canned mode-id, unlock and level answers, then walks the
 * navigation service and checks which screen is active and which shortcut mode applies.
 */
using System.Collections.Generic;
using Mothership;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void TheScreensOfTheSceneAreShownThroughTheNavigationWithTheirShortcutModes()
    {
        using GuiScene scene = new GuiScene();
        // Answers are registered before HostStart, so the requests made while the scene loads find
        // them.
        scene.Answer(WebServicesOperationCode.FetchModeIds, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, new uint[] { 7 } } });
        scene.Answer(WebServicesOperationCode.FetchUnlock, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, new uint[] { 15 } } });
        scene.Answer(WebServicesOperationCode.LevelMap, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, new Dictionary<uint, uint> { { 0, 0 }, { 1, 10 }, { 2, 30 } } } });
        PauseMenuWidgetMothership pause = null;
        EnterPlanetDialogue play = null;
        MothershipTutorialScreen tutorial = null;
        using HostStart start = new HostStart(10, context =>
        {
            pause = scene.Wired<PauseMenuWidgetMothership>(context, "matchmakeButton", scene.Make("matchmake"), "quitGameButton", scene.Make("quit"), "confirmQuitDialog", scene.Make("confirm"));
            play = scene.Wired<EnterPlanetDialogue>(context, "trainingPanel", scene.Make("training"), "customPanel", scene.Make("custom"), "gameModePreferencesPanel", scene.Make("preferences"),
                "quickPlayButton", scene.Add<UIButton>("quick play"), "customGamesButton", scene.Add<UIButton>("custom games"), "backButton", scene.Add<UIButton>("back"));
            scene.Wired<EnterPlanetDialogueCampaign>(context, "singlePlayerCampaignListScreen", scene.Make("campaigns"));
            tutorial = scene.Wired<MothershipTutorialScreen>(context);
        });
        GuiScreenNavigationService navigation = (GuiScreenNavigationService)start.Build<NavigationService>();

        // The play screen's dialogue registered it and loaded its game modes as the scene came in.
        navigation.NavigateToScreen(GuiScreens.PlayScreen);
        Assert.Equal((true, ShortCutMode.AllShortCuts), (play.IsActive(), navigation.GetShortCutAvailabilityMode()));
        Assert.True(start.Build<EnterPlanetPresenter>().IsModeAvailable(GameModeType.BattleArena));
        // The pause menu hides the play screen and allows only Esc; popping it restores the play
        // screen and all shortcuts.
        navigation.NavigateToScreen(GuiScreens.PauseMenu);
        Assert.Equal((false, true, ShortCutMode.OnlyEsc), (play.IsActive(), pause.IsActive(), navigation.GetShortCutAvailabilityMode()));
        navigation.PopCurrentNavigationState(true);
        Assert.Equal((true, false, ShortCutMode.AllShortCuts), (play.IsActive(), pause.IsActive(), navigation.GetShortCutAvailabilityMode()));
        navigation.NavigateToScreen(GuiScreens.MothershipTutorialScreen);
        // The tutorial screen allows no keyboard input.
        Assert.Equal((true, ShortCutMode.NoKeyboardInputAllowed), (tutorial.IsActive(), navigation.GetShortCutAvailabilityMode()));
        // Navigation disabled, no screen is shown.
        navigation.SetNavigationEnabled(false);
        // With navigation disabled, ShowScreen is expected to leave the tutorial as the active
        // screen.
        navigation.ShowScreen(GuiScreens.PauseMenu);
        Assert.Equal(GuiScreens.MothershipTutorialScreen, navigation.GetActiveScreen());
    }
}
