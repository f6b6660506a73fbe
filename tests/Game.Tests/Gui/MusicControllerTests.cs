/*
 * Checks which music events MusicController has its view play. Music builds a match clock that
 * starts secondsToStart from now, binds the controller with observers for machine readiness and
 * captures, and injects a view whose four loop fields are set to short names. Played keeps only
 * the PlaySound events posted on that view's object. Base progress goes to the reporter's private
 * listener delegate through Raise, and countdowns go through the message handler.
 */
using System.Linq;
using Fabric;
using Simulation.Hardware.Weapons;
using Svelto.IoC;
using Svelto.Observer;
using UnityEngine;
using Xunit;

public class MusicControllerTests
{
    static (MusicManagerView, Observable<MachinesReady>, Observable<CaptureEventArgs>, IDamageReporter, IMessageHandler) Music(GuiScene scene, float secondsToStart)
    {
        Observable<MachinesReady> machines = new Observable<MachinesReady>();
        Observable<CaptureEventArgs> captures = new Observable<CaptureEventArgs>();
        MatchClock clock = new MatchClock();
        // The start time is relative to the current Time.time, so 0 means the game has already
        // started when the music is bound.
        clock.SetGameStartTime(Time.time + secondsToStart);
        IoCContainer container = new IoCContainer();
        container.Bind<ILobbyServiceLayer>().AsInstance(clock);
        container.BindSelf<IDamageReporter>();
        container.BindSelf<IMessageHandler>();
        // The controller is injected before it is bound as an instance, so the view injected below
        // gets the ready controller.
        container.Bind<MusicController>().AsInstance(container.Inject(new MusicController(new MachineObserver(machines), new ObserverHub2(captures))));
        GameObject go = scene.Make("music", null, false);
        MusicManagerView view = go.AddComponent<MusicManagerView>();
        foreach (string loop in new[] { "startEvent", "mainLoopEvent", "secondaryLoopEvent", "endGameLoopEvent" })
            GuiScene.Set(view, loop, loop.Replace("Event", ""));
        container.Inject(view);
        return (view, machines, captures, container.Build<IDamageReporter>(), container.Build<IMessageHandler>());
    }

    static string[] Played(MusicManagerView view)
    {
        return EventManager.Instance.PostedEvents.Where(e => e.ParentGameObject == view.gameObject && e.Action == EventAction.PlaySound).Select(e => e.EventName).ToArray();
    }

    [Fact]
    public void MusicFollowsTheMatchTypeTheTeamBasesCloseToCaptureTheFirstCaptureAndTheLastMinute()
    {
        using GuiScene scene = new GuiScene();
        (MusicManagerView view, Observable<MachinesReady> machines, Observable<CaptureEventArgs> captures, IDamageReporter bases, IMessageHandler timer) = Music(scene, 10f);
        MachinesReady practice = new MachinesReady(MatchType.Practice);
        CaptureEventArgs captured = new CaptureEventArgs { teamBaseState = CaptureEvent.CaptureCompleted };

        machines.Dispatch(ref practice);
        // Arguments are passed to the delegate as target type, id and two progress values.
        GuiScene.Raise(bases, "_captureProgressListeners", TargetType.TeamBase, 1, 0.96f, 0.96f);
        GuiScene.Raise(bases, "_captureProgressListeners", TargetType.TeamBase, 1, 0.97f, 0.97f);
        GuiScene.Raise(bases, "_captureProgressListeners", TargetType.TeamBase, 1, 0.5f, 0.5f);
        captures.Dispatch(ref captured);
        captures.Dispatch(ref captured);
        timer.NotifyCountdownStarted(90f);
        timer.NotifyCountdownStarted(30f);
        GuiScene.Raise(bases, "_captureProgressListeners", TargetType.TeamBase, 0, 0.99f, 0.99f);
        machines.Dispatch(ref practice);

        // The full ordered list of sounds played on the view's object across the whole sequence
        // above.
        Assert.Equal(new[] { "start", "secondaryLoop", "endGameLoop", "secondaryLoop", "mainLoop", "endGameLoop" }, Played(view));
    }

    [Fact]
    public void MusicBoundAfterTheGameStartedStaysSilent()
    {
        using GuiScene scene = new GuiScene();
        (MusicManagerView view, Observable<MachinesReady> machines, _, _, _) = Music(scene, 0f);
        MachinesReady casual = new MachinesReady(MatchType.Casual);

        machines.Dispatch(ref casual);

        // A start time of now means the game had already started, so nothing plays even after the
        // machines are ready.
        Assert.Empty(Played(view));
    }
}
