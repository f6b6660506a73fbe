using System;
using System.Collections.Generic;

/// <summary>
/// The GUI's navigation: a stack of shown screens (the top one is active), each remembering the
/// shortcut mode that was in force when it was shown; the registered screen states; whether
/// navigation is enabled; and the listeners told when the active screen changes.
/// </summary>
internal sealed class GuiScreenNavigationService : NavigationService, IInputService
{
    readonly List<IScreenState> _screenStates = new List<IScreenState>();
    readonly List<GuiScreens> _screens = new List<GuiScreens>();
    readonly List<ShortCutMode> _savedShortCutModes = new List<ShortCutMode>();
    bool _navigationEnabled = true;
    ShortCutMode _shortCutMode;
    Action _screenChanged = delegate { };

    public GuiScreens GetActiveScreen()
    {
        return _screens.Count > 0 ? _screens[_screens.Count - 1] : GuiScreens.Undefined;
    }

    /// <summary>
    /// Nothing moves while navigation is disabled. The registered state of the screen it replaces
    /// is hidden (IsInteractive), then the new screen's shortcut mode is applied and its state is
    /// shown (GetBackground).
    /// </summary>
    public void ShowScreen(GuiScreens screen)
    {
        if (!_navigationEnabled)
            return;
        Hide(GetActiveScreen());
        _screens.Add(screen);
        _savedShortCutModes.Add(_shortCutMode);
        IScreenState state = StateOf(screen);
        if (state != null)
            _shortCutMode = state.GetShortcutMode();
        Show(screen);
        _screenChanged();
    }

    public void NavigateToScreen(GuiScreens screen)
    {
        ShowScreen(screen);
    }

    /// <summary>
    /// Leaves the active screen; with restoreInput the shortcut mode goes back to what it was
    /// when that screen was shown.
    /// </summary>
    public void PopCurrentNavigationState(bool restoreInput)
    {
        if (_screens.Count == 0)
            return;
        RemoveState(_screens.Count - 1, restoreInput);
    }

    /// <summary>
    /// Closes the given screen wherever it stands in the stack.
    /// </summary>
    public void CloseScreen(GuiScreens screen)
    {
        int index = _screens.LastIndexOf(screen);
        if (index >= 0)
            RemoveState(index, true);
    }

    public void SetNavigationEnabled(bool enabled)
    {
        _navigationEnabled = enabled;
    }

    public void SetShortCutAvailabilityMode(ShortCutMode mode)
    {
        _shortCutMode = mode;
    }

    public void SetShortCutMode(ShortCutMode mode)
    {
        SetShortCutAvailabilityMode(mode);
    }

    public ShortCutMode GetShortCutAvailabilityMode()
    {
        return _shortCutMode;
    }

    public void AddScreenChangedListener(Action onScreenChanged)
    {
        _screenChanged += onScreenChanged;
    }

    public void RemoveScreenChangedListener(Action onScreenChanged)
    {
        _screenChanged -= onScreenChanged;
    }

    public void NotifyButtonClicked()
    {
    }

    /// <summary>
    /// Null entries (builds that are not screen states) are skipped.
    /// </summary>
    public void RegisterScreenStates(IScreenState[] screenStates)
    {
        for (int i = 0; i < screenStates.Length; i++)
            if (screenStates[i] != null)
                _screenStates.Add(screenStates[i]);
    }

    /// <summary>
    /// The left screen's state is hidden; when it was the active one, the screen below it is shown
    /// again.
    /// </summary>
    void RemoveState(int index, bool restoreInput)
    {
        bool wasActive = index == _screens.Count - 1;
        Hide(_screens[index]);
        if (restoreInput)
            _shortCutMode = _savedShortCutModes[index];
        _screens.RemoveAt(index);
        _savedShortCutModes.RemoveAt(index);
        if (wasActive)
            Show(GetActiveScreen());
        _screenChanged();
    }

    void Show(GuiScreens screen)
    {
        IScreenState state = StateOf(screen);
        if (state != null)
            state.GetBackground();
    }

    void Hide(GuiScreens screen)
    {
        IScreenState state = StateOf(screen);
        if (state != null)
            state.IsInteractive();
    }

    /// <summary>
    /// The registered state of a screen; states of no particular screen (Undefined) are never
    /// shown or hidden.
    /// </summary>
    IScreenState StateOf(GuiScreens screen)
    {
        if (screen == GuiScreens.Undefined)
            return null;
        return _screenStates.Find(state => state.GetCurrentScreen() == screen);
    }
}
