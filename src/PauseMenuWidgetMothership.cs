using UnityEngine;

/// <summary>
/// The pause menu widget: shown in the mode the match allows, with a quit confirmation dialogue.
/// </summary>
internal sealed class PauseMenuWidgetMothership : MonoBehaviour, IWidget
{
    internal enum HudStateMode
    {
        PauseMenu_CanMatchsmake,
        PauseMenu_NoMatchmake
    }

#pragma warning disable 649
    [SerializeField] GameObject matchmakeButton;
    [SerializeField] GameObject quitGameButton;
    [SerializeField] GameObject confirmQuitDialog;
#pragma warning restore 649

    public void Show(HudStateMode mode)
    {
        gameObject.SetActive(true);
        matchmakeButton.SetActive(mode == HudStateMode.PauseMenu_CanMatchsmake);
        quitGameButton.SetActive(mode == HudStateMode.PauseMenu_NoMatchmake);
        confirmQuitDialog.SetActive(false);
    }

    public void Hide()
    {
        confirmQuitDialog.SetActive(false);
        gameObject.SetActive(false);
    }

    public bool IsActive()
    {
        return gameObject.activeSelf;
    }

    public void ShowConfirmQuitDialog(bool show)
    {
        confirmQuitDialog.SetActive(show);
    }
}
