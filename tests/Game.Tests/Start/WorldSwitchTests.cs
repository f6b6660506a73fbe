/*
 * Checks that a host started in campaign mode puts navigation in single-player simulation world
 * mode and passes a queued sound through to the event manager.
 */
using System.Linq;
using Fabric;
using Xunit;

public class WorldSwitchTests
{
    [Fact]
    public void EnteringTheMatchsWorldSwitchesTheWorldModeAndLetsQueuedSoundsPlay()
    {
        GameModeService.Configure(GameModeType.Campaign, LobbyType.None, false, false, false);
        try
        {
            using HostStart start = new HostStart();
            start.Build<SoundEventQueue>().Post("world_entered");
            Assert.Equal(WorldSwitchMode.SimulationSP, start.Build<INavigationService>().GetCurrentWorldMode());
            Assert.Equal("world_entered", EventManager.Instance.PostedEvents.Last().EventName);
        }
        finally
        {
            // Resets the mode so later tests start from the default mode with no lobby.
            GameModeService.Configure(default(GameModeType), LobbyType.None, false, false, false);
        }
    }
}
