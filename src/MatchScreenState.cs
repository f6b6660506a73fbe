/// <summary>
/// A screen state of the match that is not a screen of its own: it keeps the top bar and shows the
/// HUD.
/// </summary>
internal abstract class MatchScreenState : IScreenState
{
    bool _interactive = true;

    public GuiScreens GetCurrentScreen()
    {
        return GuiScreens.Undefined;
    }

    public TopBarStyle GetTopBarStyle()
    {
        return TopBarStyle.SameAsPrevious;
    }

    public ShortCutMode GetShortcutMode()
    {
        return ShortCutMode.AllShortCuts;
    }

    public bool IsOverlayVisible()
    {
        return false;
    }

    public bool IsMenuOpen()
    {
        return false;
    }

    public bool IsHudVisible()
    {
        return true;
    }

    public BattleEndState GetActiveCuq()
    {
        return BattleEndState.None;
    }

    public bool IsLoading()
    {
        return false;
    }

    public BackgroundData GetBackground()
    {
        return BackgroundData.Default;
    }

    public bool IsInteractive()
    {
        return _interactive;
    }

    public void SetInteractive(bool interactive)
    {
        _interactive = interactive;
    }

    public bool IsBlocked()
    {
        return false;
    }
}
