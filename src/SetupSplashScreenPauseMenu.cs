using UnityEngine;
using Svelto.UI.Comms.SignalChain;

/// <summary>
/// Shows and hides the pause menu and handles the button presses on it
/// </summary>
internal sealed class SetupSplashScreenPauseMenu : MonoBehaviour, IChainListener
{
    public GameObject pauseMenuObject;

    /// <summary>
    /// Confirm quits the application and Cancel hides the menu; other messages and button types are
    /// ignored.
    /// </summary>
    public void Listen(object message)
    {
        if (message is ButtonType)
        {
            ButtonType buttonType = (ButtonType)message;
            if (buttonType == ButtonType.Confirm)
            {
                Application.Quit();
            }
            else if (buttonType == ButtonType.Cancel)
            {
                pauseMenuObject.SetActive(false);
            }
        }
    }

    public void Enable()
    {
        pauseMenuObject.SetActive(true);
    }
}
