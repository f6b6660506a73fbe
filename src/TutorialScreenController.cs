using System.Collections;

/// <summary>
/// Tutorial controller of the context: shows one tutorial screen at a time and runs until the
/// tutorial is skipped.
/// </summary>
internal sealed class TutorialScreenController : ITutorialController
{
    readonly ScreenContext _screenContext;
    TutorialScreenBase _screen;
    bool _complete;

    public TutorialScreenController(ScreenContext screenContext)
    {
        _screenContext = screenContext;
    }

    public void ShowScreen(TutorialScreenBase screen)
    {
        _screen = screen;
    }

    public void HideScreen()
    {
        _screen = null;
    }

    public void Skip()
    {
        HideScreen();
        _complete = true;
    }

    public bool IsComplete()
    {
        return _complete;
    }

    public IEnumerator RunSequence()
    {
        while (!_complete)
            yield return null;
    }

    public bool IsRunning()
    {
        return _screen != null;
    }
}
