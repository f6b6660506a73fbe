/*
 * Checks that starting the host, after an empty game-data answer, puts the game mode and lobby
 * type configured beforehand back to their defaults.
 */
using System.Collections.Generic;
using Xunit;

public class StartupLoadingTests
{
    [Fact]
    public void TheStartRunsTheStartupValidationWhichResetsTheSessionOnceTheGameDataIsValid()
    {
        using GuiScene scene = new GuiScene();
        scene.Answer(WebServicesOperationCode.GameData, new Dictionary<byte, object>());
        // Non-default values, so the assertion can pass only if the start reset them.
        GameModeService.Configure(GameModeType.Pit, LobbyType.CustomGame, true, true, false);
        using HostStart start = new HostStart(10);
        Assert.Equal((default(GameModeType), LobbyType.None), (GameModeService.GetGameModeType(), GameModeService.GetLobbyType()));
    }
}
