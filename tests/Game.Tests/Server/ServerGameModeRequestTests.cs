/*
 * Feeds a game mode request a canned answer and checks how it decodes the binary campaign stream,
 * the per-campaign records and the version header into a GameModeInfo. OneCampaign writes the
 * stream with BinaryWriter, so counts are Int32 and strings are length-prefixed.
 * PlanetDownloadManager is configured with key names that match the robot and record hashtables,
 * and it is cleared in finally so other tests see no configuration.
 */
using System.Collections.Generic;
using System.IO;
using ExitGames.Client.Photon;
using SinglePlayerCampaign;
using SinglePlayerCampaign.RunningState.ServicesLayer;
using Xunit;

public class ServerGameModeRequestTests
{
    /// <summary>
    /// The written values become the asserted fields: one campaign c1, one biome, one category, 3
    /// waves and subfaction 2, three ids, one start item, and one countdown list of a and b. Then
    /// come two difficulty blocks, one holding the byte 7 and one holding no bytes, a resource
    /// group that ends in 5 and true, and finally the environment name.
    /// </summary>
    static byte[] OneCampaign()
    {
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        w.Write(1);
        w.Write("c1");
        w.Write(1); w.Write("desert");
        w.Write(1); w.Write("Hover");
        w.Write(3); w.Write(2);
        w.Write("planet"); w.Write("mission"); w.Write("descriptor");
        w.Write(1); w.Write("start");
        w.Write(1); w.Write(2); w.Write("a"); w.Write("b");
        w.Write(2); w.Write(1); w.Write((byte)7); w.Write(0);
        w.Write(1); w.Write(1); w.Write(5); w.Write(true);
        w.Write("env");
        w.Flush();
        return stream.ToArray();
    }

    [Fact]
    public void GameModeRequestReadsTheCampaignStreamWithItsWavesAndTheVersionHeader()
    {
        // The configured names match keys used below: the robot hashtable's keys, and W and N as
        // the leading parts of Wc1 and N0.
        PlanetDownloadManager.Configure("W", "N", "name", "asm", "args", "cam", "ver");
        try
        {
            var robot = new Hashtable { { "name", "r" }, { "asm", "s" }, { "args", "g" }, { "cam", "{}" }, { "ver", 11 } };
            var difficulty = new Hashtable { { 0, new Hashtable { { 0, robot } } }, { "N0", 1 } };
            var records = new Hashtable { { "c1", difficulty }, { "Lengthc1", 1 }, { "Wc1", GameModeType2.Survival } };
            var header = new Hashtable { { "PatchVersion", 3 }, { "DLCModes", new Hashtable { { "m", true } } } };
            var answer = new Dictionary<byte, object> { { 64, OneCampaign() }, { 70, records }, { 69, header } };

            // Parameter 64 carries the stream, 70 carries the records and 69 carries the header.
            // The value 65 is the operation code being answered.
            GameModeInfo info = ServerPhoton.Run(new GameModeRequest(), 65, answer).result;

            Assert.Equal(3, info.versionParams.patchVersion);
            Assert.True(info.versionParams.dlcModes["m"]);
            GameModeData mode = Assert.Single(info.modes);
            Assert.Equal(new object[] { "c1", GameModeType2.Survival, 3, 2, "planet", "mission", "descriptor", "env" },
                new object[] { mode.campaignId, mode.gameModeType, mode.numberOfWaves, mode.subFaction, mode.planetId, mode.missionId, mode.planetDescriptorType, mode.environmentPlanet });
            Assert.Equal(new[] { "desert" }, mode.availableBiomes);
            Assert.Equal(new[] { ItemCategory.Hover }, mode.unlockedCategories);
            Assert.Equal(new[] { "start" }, mode.startItems);
            Assert.Equal(new[] { "a", "b" }, mode.countDowns[0]);
            Assert.Equal(new byte[] { 7 }, mode.difficultySettings[0].data);
            // A zero-length difficulty block still produces an entry, with empty data.
            Assert.Empty(mode.difficultySettings[1].data);
            // The two-slot resource arrays hold 5 and true at position 1, while position 0 stays
            // at 0 and false.
            Assert.Equal(new[] { 0, 5 }, mode.depletableResourceIndex);
            Assert.Equal(new[] { false, true }, mode.isProgressMonitorEnabledPerResource);
            var wave = Assert.Single(Assert.Single(mode.waves).robots);
            Assert.Equal(new object[] { "r", "s", "g", "{}", 11 }, new object[] { wave.name, wave.assembly, wave.arguments, wave.cameraJSON, wave.versionHash });
        }
        finally
        {
            PlanetDownloadManager.Configure(null, null, null, null, null, null, null);
        }
    }
}
