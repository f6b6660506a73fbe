/*
 * Stores the settings passed to its constructor and returns each one from a getter. Two getters
 * also write the shared flag: GetBackground sets it true and IsInteractive sets it false, so the
 * flag follows whichever of the two was called last. IsBlocked reads that flag back, and
 * SetInteractive ignores its argument.
 */
using Svelto.ECS;

/// <summary>
/// The screen state of a screen that is a plain panel: its fixed settings, and its shown flag,
/// which showing the screen sets and hiding clears.
/// </summary>
internal sealed class ScreenRequest : IScreenState
{
	readonly GuiScreens _screen;
	readonly BattleEndState _activeCuq;
	readonly bool _overlayVisible;
	readonly bool _menuOpen;
	readonly bool _hudVisible;
	readonly ShortCutMode _shortcutMode;
	readonly TopBarStyle _topBarStyle;
	readonly bool _loading;
	readonly DispatchOnSet<bool> _isShown;

	public ScreenRequest(GuiScreens screen, BattleEndState activeCuq, bool overlayVisible, bool menuOpen, bool hudVisible, ShortCutMode shortcutMode, TopBarStyle topBarStyle, bool loading, DispatchOnSet<bool> isShown)
	{
		_screen = screen;
		_activeCuq = activeCuq;
		_overlayVisible = overlayVisible;
		_menuOpen = menuOpen;
		_hudVisible = hudVisible;
		_shortcutMode = shortcutMode;
		_topBarStyle = topBarStyle;
		_loading = loading;
		_isShown = isShown;
	}

	public GuiScreens GetCurrentScreen() { return _screen; }

	public TopBarStyle GetTopBarStyle() { return _topBarStyle; }

	public ShortCutMode GetShortcutMode() { return _shortcutMode; }

	public bool IsOverlayVisible() { return _overlayVisible; }

	public bool IsMenuOpen() { return _menuOpen; }

	public bool IsHudVisible() { return _hudVisible; }

	public BattleEndState GetActiveCuq() { return _activeCuq; }

	public bool IsLoading() { return _loading; }

	public BackgroundData GetBackground()
	{
		// Setting the flag notifies its listeners with the flag's entity id, and the background
		// returned is always the default value.
		_isShown.value = true;
		return default(BackgroundData);
	}

	public bool IsInteractive()
	{
		_isShown.value = false;
		// Always reports interactive, whatever SetInteractive was given.
		return true;
	}

	public void SetInteractive(bool interactive)
	{
	}

	public bool IsBlocked()
	{
		return _isShown.value;
	}
}
