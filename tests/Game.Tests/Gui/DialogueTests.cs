/*
 * Checks the click handling of the generic error and info dialogue buttons. The error test binds a
 * dialogue to ErrorDialogueService, shows it with an ok action and a retry action, and clicks the
 * alternative button first disabled, then enabled. The info test injects a Navigation whose click
 * notifications go into the same log as the button's own action, so their order can be checked.
 */
using System.Collections.Generic;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class DialogueTests
{
    sealed class Navigation : ItemSlot2
    {
        public List<string> log;
        public void RegisterScreenStates(IScreenState[] screenStates) { }
        public void SetShortCutAvailabilityMode(ShortCutMode mode) { }
        public ShortCutMode GetShortCutAvailabilityMode() { return default(ShortCutMode); }
        public void NotifyButtonClicked() { log.Add("input"); }
    }

    [Fact]
    public void ErrorDialoguesAlternativeButtonRunsItsActionAndClosesTheDialogueOnlyWhileEnabled()
    {
        using GuiScene scene = new GuiScene();
        GameObject root = scene.Make("error dialogue", null, false);
        GenericErrorDialogue dialogue = root.AddComponent<GenericErrorDialogue>();
        GenericErrorDialogueButton alternative = scene.Add<GenericErrorDialogueButton>("alternative", root);
        GuiScene.Set(dialogue, "alternativeButton", alternative);
        List<string> actions = new List<string>();
        ErrorDialogueService.BindErrorDialogue(root);

        ErrorDialogueService.ShowDialogue(new ErrorDialogData("error", "body", "ok", "retry", () => actions.Add("ok"), () => actions.Add("retry")), null);
        // A click while disabled must neither run the retry action nor close the dialogue.
        alternative.isEnabled = false;
        GuiScene.Click(alternative);
        Assert.True(dialogue.isOpen);
        alternative.isEnabled = true;
        GuiScene.Click(alternative);

        // The enabled click runs only the alternative's action, "retry", and deactivates the
        // dialogue root.
        Assert.False(root.activeSelf);
        Assert.Equal(new[] { "retry" }, actions);
    }

    [Fact]
    public void InfoDialogueButtonTellsTheInputControllerBeforeItsActionAndOnlyWhileEnabled()
    {
        using GuiScene scene = new GuiScene();
        List<string> log = new List<string>();
        IoCContainer container = new IoCContainer();
        container.Bind<ItemSlot2>().AsInstance(new Navigation { log = log });
        GenericInfoDialogueButton button = container.Inject(scene.Add<GenericInfoDialogueButton>("info"));

        // With no onClicked set, a click still notifies navigation, giving the first "input".
        GuiScene.Click(button);
        button.onClicked = () => log.Add("click");
        GuiScene.Click(button);
        button.isEnabled = false;
        // Once disabled, a click logs nothing, so the expected log ends at "click".
        GuiScene.Click(button);

        Assert.Equal(new[] { "input", "input", "click" }, log);
    }
}
