/*
 * Runs typed lines through the ConsoleRegistry of a started program and checks what reaches the
 * server. ServerPhoton.Answer scripts a reply to an operation code around the call.
 * ServerPhoton.Sent then holds the sent parameters by byte key.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;
using Xunit;

// Lines typed into the program's console registry, as host/ passes them from its standard input.
public class ChatCommandTests
{
    [Fact]
    public void ATypedCommandRunsItsHandlerAndAWrongArgumentCountIsRefused()
    {
        using HostStart start = new HostStart();
        ConsoleRegistry console = start.Build<ConsoleRegistry>();

        // Spaces around the command and its argument are trimmed; the argument is sent under key
        // 183.
        ServerPhoton.Answer(150, new Dictionary<byte, object> { { 168, null } }, () => Assert.True(console.RunCommand(" 115353821  lobby ")));
        Assert.Equal("lobby", ServerPhoton.Sent[183]);

        var ran = new List<string>();
        // Registers a command taking between 1 and 2 arguments, whose handler records the argument
        // text it is given.
        console.AddChatCommand("pair", ConsoleRegistry.CommandDefinitions.CommandCategory.Social, "", s => { ran.Add(s); return true; }, 1, 2);
        Assert.False(console.RunCommand("pair"));
        Assert.False(console.RunCommand("pair a b c"));
        Assert.False(console.RunCommand("unknown a"));
        // Names match regardless of case, and the double space between arguments becomes one,
        // giving "a b".
        Assert.True(console.RunCommand("PAIR a  b"));
        Assert.Equal(new[] { "a b" }, ran);
    }

    [Fact]
    public void InvitesGoToTheResolvedPlatformUserAndIntoAPartyWithAFreeSlot()
    {
        using HostStart start = new HostStart();
        // A successful name resolution answer carrying the friend id and hardware id.
        var resolved = new Dictionary<byte, object>
        {
            { (byte)WebServicesParameterCode.Result, (int)PlatformNameResolutionResponseStatus.Success },
            { (byte)WebServicesParameterCode.FriendId, "f7" }, { (byte)WebServicesParameterCode.HardwareId, "h7" },
        };
        ServerPhoton.Peer.RegisterAnswer((byte)WebServicesOperationCode.InviteByPlatformId, new OperationResponse { Parameters = resolved });
        try
        {
            ServerPhoton.Answer((byte)SocialOperationCode.InviteToPlatoon, new Dictionary<byte, object>(),
                () => Assert.True(start.Build<ConsoleRegistry>().RunCommand("115526275 Bob")));
            // The invite sends null under key 18 and the resolved ids under keys 57 and 58.
            Assert.Equal(new object[] { null, "f7", "h7" }, new[] { ServerPhoton.Sent[18], ServerPhoton.Sent[57], ServerPhoton.Sent[58] });

            // Inviting by name into the party: refused while its slots are full, sent once one is free.
            ConsoleRegistry console = start.Build<ConsoleRegistry>();
            // In a party whose one slot is taken, the invite by name throws.
            start.Build<IPartyController>().JoinOrCreateParty(new CubeLayoutData { SlotCount = 1, Cubes = new List<CubeData> { new CubeData() } });
            Assert.ThrowsAny<Exception>(() => console.RunCommand("115526354 Ann"));
            // With a second slot free, the same invite is sent with the name under key 18.
            start.Build<IPartyController>().JoinOrCreateParty(new CubeLayoutData { SlotCount = 2, Cubes = new List<CubeData> { new CubeData() } });
            ServerPhoton.Answer((byte)SocialOperationCode.InviteToPlatoon, new Dictionary<byte, object>(), () => Assert.True(console.RunCommand("115526354 Ann")));
            Assert.Equal("Ann", ServerPhoton.Sent[18]);
        }
        finally
        {
            // Removes the scripted resolution answer even when an assertion fails.
            ServerPhoton.Peer.RemoveAnswer((byte)WebServicesOperationCode.InviteByPlatformId);
        }
    }
}
