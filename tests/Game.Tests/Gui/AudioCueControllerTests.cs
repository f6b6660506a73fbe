/*
 * Raises the registry's base-event handlers for own and enemy teams and checks which Fabric events
 * the cue controller posts in reply. Building the controller is what gives the registry its
 * handlers, and the test reads them back by field name. A simulated clock between two groups of
 * warnings shows how warnings are throttled over time.
 */
using System.Collections.Generic;
using System.Linq;
using Fabric;
using Svelto.IoC;
using Xunit;

public class AudioCueControllerTests
{
    [Fact]
    public void BaseEventsPlayOwnOrEnemyCuesKeepTheLoopWhileBeamsRunAndThrottleWarnings()
    {
        using GuiScene scene = new GuiScene();
        GuiScene.Login("me");
        GuiScene.Battle(GuiScene.Player("me", 0, 0), GuiScene.Player("foe", 1, 1));
        IoCContainer container = new IoCContainer();
        container.Bind<IServiceHub>().AsSingle<GameServiceHub>();
        container.BindSelf<PlayerSession>();
        container.BindSelf<EventRegistry>();
        container.BindSelf<FrameworkEventBus>();
        container.BindSelf<AudioCueController>();
        // The controller is built before the registry is read, so its handlers are already
        // registered there.
        container.Build<AudioCueController>();
        EventRegistry registry = container.Build<EventRegistry>();
        // Nothing in the program raises base events yet: the registry's handlers are called as a raiser would.
        void Raise(string handlers, int team) { ((System.Delegate)GuiScene.Get<System.Collections.IDictionary>(registry, handlers)[team]).DynamicInvoke(); }
        // Events posted before this point are left out of the comparison.
        int before = EventManager.Instance.PostedCount;

        Raise("_playAnimation", 0);
        Raise("_playAnimation", 0);
        Raise("_rewindAnimation", 1);
        Raise("_rewindAnimation", 1);
        Raise("_warning", 0);
        Raise("_warning", 0);
        // 110 frames of 0.02 seconds move the clock on 2.2 seconds before the later warnings.
        GuiScene.Frames(110, 0.02f);
        Raise("_warning", 0);
        Raise("_warning", 1);
        Raise("_notice", 1);

        // Formats an expected cue the same way the assertion formats each posted event, name then
        // action.
        string Cue(int key, EventAction action) { return StringLookup.iiz(key) + " " + action; }
        Assert.Equal(new[] { Cue(115418868, EventAction.PlaySound), Cue(115418892, EventAction.PlaySound), Cue(115418892, EventAction.PlaySound), Cue(115419083, EventAction.PlaySound),
            Cue(115418868, EventAction.StopSound), Cue(115419083, EventAction.PlaySound), Cue(115419011, EventAction.PlaySound), Cue(115419011, EventAction.PlaySound), Cue(115419083, EventAction.PlaySound), Cue(115418807, EventAction.PlaySound) },
            EventManager.Instance.PostedEvents.TakeLast(EventManager.Instance.PostedCount - before).Select(e => e.EventName + " " + e.Action));
    }
}
