using Svelto.IoC;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;

/// <summary>
/// The pause menu widget: shown in the mode the match allows, with a quit confirmation dialogue.
/// Injected from the scene, it binds itself to the pause menu, and hands it the buttons pressed on it.
/// </summary>
internal sealed class PauseMenuWidgetMothership : MonoBehaviour, IWidget, IInitialize, IChainListener
{
    [Inject] internal PauseMenuComponent pauseMenu { private get; set; }

    public void OnDependenciesInjected()
    {
        pauseMenu.BindWidget(this);
    }

    public void Listen(object message)
    {
        if (message is ButtonType)
            pauseMenu.OnButtonClicked((ButtonType)message);
    }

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
