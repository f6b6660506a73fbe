/*
 * Answers the screen-state queries for the pause screen, mostly with fixed values, and drives the
 * bound pause widget. A widget must be bound through SetWidget or BindWidget before GetBackground
 * or IsInteractive runs, since both use it directly. Show listeners run each time GetBackground
 * shows the menu, and button clicks are dispatched in OnButtonClicked.
 */
using System;
using Svelto.Command;
using Svelto.ECS;
using Svelto.ES.Legacy;
using Svelto.Observer;

/// <summary>
/// Pause screen state. It shows the widget on GetBackground and hides it when IsInteractive is queried.
/// </summary>
sealed class PauseMenuComponent : IScreenState, InputHandler, Svelto.ES.Legacy.IComponent
{
    [Svelto.IoC.Inject] public ISettingsService Settings { private get; set; }
    [Svelto.IoC.Inject] public IInputService Input { private get; set; }
    [Svelto.IoC.Inject] internal ICommandFactory CommandFactory { private get; set; }
    [Svelto.IoC.Inject] internal INavigationService Navigation { private get; set; }

    public GuiScreens GetCurrentScreen()
    {
        return GuiScreens.PauseMenu;
    }

    /// <summary>
    /// When the client can leave the match the top bar is moved off screen; otherwise the default
    /// style is kept.
    /// </summary>
    public TopBarStyle GetTopBarStyle()
    {
        if (GameModeService.ClientCanLeaveMatch())
        {
            return TopBarStyle.OffScreen;
        }
        return TopBarStyle.Default;
    }

    public ShortCutMode GetShortcutMode()
    {
        return ShortCutMode.OnlyEsc;
    }

    public bool shouldStayEnabledEvenWhenAnotherEngineHasFocus
    { get { return true; } }

    public bool IsMenuOpen()
    {
        return false;
    }
    public void SetInteractive(bool value) { }

    public bool IsHudVisible()
    {
        return false;
    }

    public bool IsOverlayVisible()
    {
        return true;
    }

    public BattleEndState GetActiveCuq()
    {
        return BattleEndState.SolidBackgroundWithPartialHUD;
    }

    public bool IsLoading()
    {
        return true;
    }

    PauseMenuWidgetMothership _menu;

    /// <summary>
    /// Starts as an empty delegate, so GetBackground can invoke it with no listeners and no null check.
    /// </summary>
    Action _onPausedHandler = () => { };

    public void SetWidget(PauseMenuWidgetMothership pauseMenuWidgetMothership)
    {
        _menu = pauseMenuWidgetMothership;
    }

    public void AddShowListener(Action callback)
    {
         _onPausedHandler += callback;
    } 

    public void RemoveShowListener(Action callback)
    {
        _onPausedHandler -= callback;
    }

    /// <summary>
    /// The as cast leaves _menu null for any other widget type; IsBlocked then reports false.
    /// </summary>
    public void BindWidget(IWidget widget)
    {
        SetWidget(widget as PauseMenuWidgetMothership);
    }

    public BackgroundData GetBackground()
    {
        // The widget mode depends on whether the client can leave the match, the same test
        // OnButtonClicked uses for QuitGame.
        var state = GameModeService.ClientCanLeaveMatch() ? PauseMenuWidgetMothership.HudStateMode.PauseMenu_CanMatchsmake : PauseMenuWidgetMothership.HudStateMode.PauseMenu_NoMatchmake;

        _menu.Show(state);

        Settings.IsMouseVisible(true);
        _onPausedHandler();

        return BackgroundData.Branch;
    }

    public bool IsInteractive()
    {
        _menu.Hide();

        Settings.IsMouseVisible(false);

        return true;
    }

    /// <summary>
    /// Tolerates a null widget, unlike GetBackground and IsInteractive: with no widget bound, the
    /// screen does not block.
    /// </summary>
    public bool IsBlocked()
    {
        if (_menu == null)
            return false;

        return _menu.IsActive();
    }

    void ConfirmYes()
    {
        _menu.ShowConfirmQuitDialog(true);
    }
    void ConfirmQuit()
    {
        UnityEngine.Application.Quit();
    } 
    
    void Matchsmake()
    {
        CommandFactory.Build<QuitMatchCommand>().Execute();
    }

    void ConfirmNo()
    {
        _menu.ShowConfirmQuitDialog(false);
    }

    /// <summary>
    /// QuitGame opens the confirm dialog when the client cannot leave the match, and otherwise
    /// builds and runs QuitMatchCommand. Confirm quits the application, Cancel closes the dialog,
    /// and ResumeGame pops the current navigation state. Each test is separate, but a single value
    /// matches at most one.
    /// </summary>
    public void OnButtonClicked(ButtonType _xEvent)
    {
        if (_xEvent == ButtonType.QuitGame)
        {
            if (GameModeService.ClientCanLeaveMatch() == false)
            {
                ConfirmYes();
            }
            else
            {
                Matchsmake();
            }
        }
        if (_xEvent == ButtonType.Confirm)
        {
            ConfirmQuit();
        }
        if (_xEvent == ButtonType.Cancel)
        {
            ConfirmNo();
        }
        if (_xEvent == ButtonType.ResumeGame)
        {
            Input.PopCurrentNavigationState(true);
        }
    }
}
