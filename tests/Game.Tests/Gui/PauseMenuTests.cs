/*
 * Checks the pause screen through PauseMenuComponent with a wired PauseMenuWidgetMothership. Two
 * game-mode configurations decide which buttons show and whether quitting asks for confirmation.
 * The splash-screen variant shows its menu on Enable and hides it only on the Cancel button.
 */
using Svelto.Command;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class PauseMenuTests
{
    [Fact]
    public void PauseScreenShowsTheMenuForTheMatchAndItsButtonsConfirmCancelAndResume()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.Bind<ISettingsService>().AsSingle<InMemorySettingsService>();
        container.Bind<NavigationService>().AsSingle<GuiScreenNavigationService>();
        // One navigation instance is shared by both interfaces, so navigating here is seen by the
        // menu's screen state.
        container.Bind<IInputService>().AsInstance((GuiScreenNavigationService)container.Build<NavigationService>());
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        container.BindSelf<PauseMenuComponent>();
        PauseMenuComponent pause = container.Build<PauseMenuComponent>();
        GameObject menu = scene.Make("pause menu");
        GameObject matchmake = scene.Make("matchmake", menu), quit = scene.Make("quit", menu), confirm = scene.Make("confirm", menu);
        pause.BindWidget(scene.Wired<PauseMenuWidgetMothership>(menu, "matchmakeButton", matchmake, "quitGameButton", quit, "confirmQuitDialog", confirm));
        int shows = 0;
        pause.AddShowListener(() => shows++);
        // The third flag is true here and false in the next test; that flag alone changes which
        // buttons show.
        GameModeService.Configure(GameModeType.BattleArena, LobbyType.None, true, false, false);
        IInputService navigation = container.Build<IInputService>();
        navigation.NavigateToScreen(GuiScreens.PauseMenu);

        Assert.Equal(BackgroundData.Branch, pause.GetBackground());
        Assert.True(pause.IsBlocked());
        // Navigating to the pause screen showed quit without matchmaking and called the show
        // listener once.
        Assert.Equal((false, true, false, 1), (matchmake.activeSelf, quit.activeSelf, confirm.activeSelf, shows));
        pause.OnButtonClicked(ButtonType.QuitGame);
        Assert.True(confirm.activeSelf);
        pause.OnButtonClicked(ButtonType.Cancel);
        Assert.False(confirm.activeSelf);
        pause.OnButtonClicked(ButtonType.ResumeGame);
        // Resuming leaves no active screen, and the menu stops blocking input.
        Assert.Equal(GuiScreens.Undefined, navigation.GetActiveScreen());
        Assert.True(pause.IsInteractive());
        Assert.False(pause.IsBlocked());
    }

    [Fact]
    public void PauseMenuOfAMatchThatCanBeLeftShowsMatchmakingAndQuitsWithoutConfirming()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.Bind<ISettingsService>().AsSingle<InMemorySettingsService>();
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        // No navigation service is bound in this test; the component is injected directly.
        PauseMenuComponent pause = container.Inject(new PauseMenuComponent());
        GameObject menu = scene.Make("pause menu");
        GameObject matchmake = scene.Make("matchmake", menu), quit = scene.Make("quit", menu), confirm = scene.Make("confirm", menu);
        pause.BindWidget(scene.Wired<PauseMenuWidgetMothership>(menu, "matchmakeButton", matchmake, "quitGameButton", quit, "confirmQuitDialog", confirm));
        GameModeService.Configure(GameModeType.BattleArena, LobbyType.None, false, false, false);

        // GetBackground is called for its side effect of setting up the widgets that the asserts
        // below check.
        pause.GetBackground();
        pause.OnButtonClicked(ButtonType.QuitGame);

        // Quitting shows no confirm dialog, and the quit button is hidden in favour of
        // matchmaking.
        Assert.Equal((true, false, false), (matchmake.activeSelf, quit.activeSelf, confirm.activeSelf));
        Assert.Equal(TopBarStyle.OffScreen, pause.GetTopBarStyle());
    }

    [Fact]
    public void SplashScreenPauseMenuShowsOnEnableAndHidesOnCancelOnly()
    {
        using GuiScene scene = new GuiScene();
        SetupSplashScreenPauseMenu setup = scene.Add<SetupSplashScreenPauseMenu>("splash");
        setup.pauseMenuObject = scene.Make("menu", setup.gameObject, false);

        // Enable shows the menu. Neither ResumeGame nor the string "Cancel" hides it; only the
        // Cancel button does.
        setup.Enable();
        setup.Listen(ButtonType.ResumeGame);
        setup.Listen("Cancel");
        Assert.True(setup.pauseMenuObject.activeSelf);
        setup.Listen(ButtonType.Cancel);
        Assert.False(setup.pauseMenuObject.activeSelf);
    }
}
