/*
 * Checks that sounds posted to SoundEventQueue wait for the world switch, are dropped once older
 * than thirty seconds, and then play in posting order. Only posts made to the Fabric EventManager
 * after the baseline count are compared.
 */
using System.Linq;
using Fabric;
using Svelto.IoC;
using Xunit;

public class SoundEventQueueTests
{
    [Fact]
    public void QueuedSoundsWaitForTheWorldSwitchExpireAfterThirtySecondsAndPlayInPostingOrder()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.BindSelf<GameModeService>();
        container.BindSelf<SoundEventQueue>();
        SoundEventQueue queue = container.Build<SoundEventQueue>();
        int before = EventManager.Instance.PostedCount;

        queue.Post("queue_old");
        // 100 frames of 0.31 seconds make 31 seconds, so queue_old is past the thirty second
        // limit.
        GuiScene.Frames(100, 0.31f);
        queue.Post("queue_new");
        queue.Tick(0f);
        queue.Tick(0f);
        // Raising the private switch event lets the following ticks play what is still queued.
        GuiScene.Raise(typeof(GameModeService), "_onWorldSwitched", WorldSwitchMode.SimulationMP);
        queue.Tick(0f);
        queue.Tick(0f);
        queue.Post("queue_now");
        queue.OnFrameworkDestroyed();

        Assert.Equal(new[] { "queue_new PlaySound", "queue_now PlaySound" },
            EventManager.Instance.PostedEvents.TakeLast(EventManager.Instance.PostedCount - before).Select(e => e.EventName + " " + e.Action));
    }
}
