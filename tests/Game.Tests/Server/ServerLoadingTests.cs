/*
 * Runs the loading sequence with no server answering and checks that it halts at its first stage.
 * The screen stays shown with its first-stage text, the progress bar stays at zero, an error is
 * written to the console and the coroutine has finished. Console output is captured in a
 * StringWriter and restored in finally. The dialogue queue is reset before and after the run, so
 * the failure's dialogue does not carry into other tests.
 */
using UnityEngine;
using Xunit;

public class ServerLoadingTests
{
    [Fact]
    public void LoadingSequenceStopsAtTheFirstStageWhenItsRequestsFindNoServer()
    {
        var screenObject = new GameObject("loading");
        var screen = screenObject.AddComponent<GenericLoadingScreen>();
        var label = screenObject.AddComponent<UILabel>();
        var bar = screenObject.AddComponent<UIProgressBar>();
        ServerEngine.Serialize(screen, "label", label);
        ServerEngine.Serialize(screen, "progressBar", bar);
        // The screen starts inactive, so the later check shows that the sequence itself activated
        // it.
        screenObject.SetActive(false);
        ErrorDialogueService.ResetQueue();
        System.IO.TextWriter console = System.Console.Out;
        var log = new System.IO.StringWriter();
        try
        {
            System.Console.SetOut(log);
            var routine = LoadingSequenceFactory.CreateLoadingSequence(screen);
            FrameLoop.Run(30, 0.02f);
            Assert.Contains("Error: " + StringLookup.iiz(115364377), log.ToString());
            Assert.True(screenObject.activeSelf);
            Assert.Equal(StringLookup.iiz(115364592), screen.text);
            Assert.Equal(0f, bar.value);
            Assert.False(routine.isRunning);
        }
        finally
        {
            System.Console.SetOut(console);
            ErrorDialogueService.ResetQueue();
            Object.Destroy(screenObject);
        }
    }
}
