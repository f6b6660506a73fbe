/*
 * Exercises the error dialogue service against a dialogue built in code, with its labels and main
 * button set into fields the way a prefab would set them. Clicks are simulated by sending OnClick
 * by name through ServerEngine. The first test covers queuing dialogues and running their
 * callbacks. The second covers a startup sequence whose game data request fails without a server
 * and is retried from the dialogue's main button.
 */
using System.Collections.Generic;
using Svelto.Command;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class ServerErrorDialogueTests
{
    /// <summary>
    /// The queue is reset before binding, so dialogues still pending from earlier tests are gone.
    /// The object is returned so callers can wire more fields and destroy it afterwards.
    /// </summary>
    internal static GameObject Dialogue(out UILabel title, out GenericErrorDialogueButton main)
    {
        var dialogueObject = new GameObject("error dialogue");
        var dialogue = dialogueObject.AddComponent<GenericErrorDialogue>();
        title = dialogueObject.AddComponent<UILabel>();
        main = dialogueObject.AddComponent<GenericErrorDialogueButton>();
        ServerEngine.Serialize(dialogue, "titleLabel", title);
        ServerEngine.Serialize(dialogue, "mainButton", main);
        ErrorDialogueService.ResetQueue();
        ErrorDialogueService.BindErrorDialogue(dialogueObject);
        return dialogueObject;
    }

    [Fact]
    public void ErrorDialoguesOpenOneAtATimeOverLoadingScreensAndTheNextOpensOnClose()
    {
        GameObject dialogueObject = Dialogue(out UILabel title, out GenericErrorDialogueButton main);
        var loading = new GameObject("loading");
        loading.AddComponent<GenericLoadingScreen>();
        var order = new List<string>();
        try
        {
            // Both dialogues are queued at once. Only the first is shown, and the active loading
            // screen is hidden under it.
            ErrorDialogueService.ShowDialogue(new ErrorDialogData("first", "b1", "ok", () => order.Add("first")), null);
            ErrorDialogueService.ShowDialogue(new ErrorDialogData("second", "b2", "ok", () => order.Add("second")), null);
            Assert.Equal("first", title.text);
            Assert.False(loading.activeSelf);

            // Closing runs the shown dialogue's callback and opens the next queued one. The second
            // close leaves nothing open.
            ServerEngine.Message(main, "OnClick");
            Assert.Equal("second", title.text);
            Assert.Equal(new[] { "first" }, order);
            Assert.True(ErrorDialogueService.IsDialogueOpen());

            ServerEngine.Message(main, "OnClick");
            Assert.False(ErrorDialogueService.IsDialogueOpen());
            Assert.Equal(new[] { "first", "second" }, order);
        }
        finally
        {
            Object.Destroy(loading);
            Object.Destroy(dialogueObject);
        }
    }

    [Fact]
    public void StartupSequenceShowsTheGameDataFailureAndItsMainChoiceRunsTheSequenceAgain()
    {
        GameObject dialogueObject = Dialogue(out UILabel title, out GenericErrorDialogueButton main);
        var body = dialogueObject.AddComponent<UILabel>();
        // The body label is wired only here, because this test reads the error text.
        ServerEngine.Serialize(dialogueObject.GetComponent<GenericErrorDialogue>(), "bodyLabel", body);
        var container = new IoCContainer();
        container.BindSelf<GameModeService>();
        container.BindSelf<ILoadingIndicator>();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        // The sequence uses the shared client peer, which has no answer for game data at first.
        // The request therefore fails and the dialogue opens with that error.
        var sequence = new CommandFactory(container).Build<StartupSequenceCommand>();
        var peer = ServerPhoton.Peer;
        try
        {
            sequence.Execute();
            FrameLoop.Run(10, 0.02f);
            Assert.True(ErrorDialogueService.IsDialogueOpen());
            Assert.Contains("GameDataRequest: no server", body.text);

            int sent = peer.OperationsSent;
            // The answer is registered before the click, so the rerun sequence succeeds. Three
            // more operations are expected to go out, and no dialogue is open afterwards.
            peer.RegisterAnswer((byte)WebServicesOperationCode.GameData, new ExitGames.Client.Photon.OperationResponse());
            ServerEngine.Message(main, "OnClick");
            FrameLoop.Run(10, 0.02f);
            Assert.Equal(sent + 3, peer.OperationsSent);
            Assert.False(ErrorDialogueService.IsDialogueOpen());
        }
        finally
        {
            // Removes the answer and calls Finish on the game data service, so nothing from this
            // run carries into later tests.
            peer.RemoveAnswer((byte)WebServicesOperationCode.GameData);
            container.Build<IServiceRequestFactory>().Create<GameDataService>().Finish();
            Object.Destroy(dialogueObject);
        }
    }
}
