/*
 * Tests services built from an IoC container with the request factory and service hub bound as
 * singletons. Server answers are registered in advance, and FrameLoop.Run advances frames so that
 * coroutine-driven loads can finish before the assertions. Any answers or static state changed for
 * a test are undone in finally blocks.
 */
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Services.Users;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class ServerServiceTests
{
    /// <summary>
    /// Each test gets a fresh container; services are added with BindSelf before Build.
    /// </summary>
    static IoCContainer Container()
    {
        var container = new IoCContainer();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<IServiceHub>().AsSingle<GameServiceHub>();
        return container;
    }

    [Fact]
    public void CustomGameMapsListTheNamedMapsOfTheRoomModeOrReportTheFailure()
    {
        var container = Container();
        container.BindSelf<CustomGameMapsService>();
        var maps = container.Build<CustomGameMapsService>();
        // Pit lists three maps, but only m1 and m3 have display strings; BattleArena has none.
        var allowed = new Dictionary<byte, object>
        {
            { (byte)WebServicesParameterCode.AllowedMaps, new Dictionary<int, string[]> { { (int)GameModeType.Pit, new[] { "m1", "m2", "m3" } }, { (int)GameModeType.BattleArena, new string[0] } } },
            { (byte)WebServicesParameterCode.MapNameStrings, new Dictionary<string, string> { { "m1", "MAP_ONE" }, { "m3", "MAP_THREE" } } },
        };
        // The room is in Pit mode, so only Pit's maps should be listed; this answer stays
        // registered until it is removed in the finally block.
        var session = new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Room, ServerDataFormatTests.Room("Pit") }, { (byte)WebServicesParameterCode.Result, 0 } };
        ServerPhoton.Peer.RegisterAnswer((byte)WebServicesOperationCode.GameModeSelection, new OperationResponse { Parameters = session });
        bool loaded = false;
        ServiceBehaviour failure = null;
        try
        {
            ServerPhoton.Answer((byte)WebServicesOperationCode.AllowedMaps, allowed, () => maps.LoadItems(() => loaded = true, b => failure = b));
            FrameLoop.Run(3, 0.02f);
            Assert.True(loaded);
            // Of Pit's three maps only the two with display names are expected: m1/MAP_ONE at
            // index 0 and m3/MAP_THREE at index 1, with index 2 empty.
            Assert.Equal(2, maps.GetCount(0));
            Assert.Equal(new[] { "m1", "MAP_ONE", "m3", "MAP_THREE" },
                new[] { maps.GetValue<CustomGameMapOption>(0, 0).mapName, maps.GetValue<CustomGameMapOption>(0, 0).displayName, maps.GetValue<CustomGameMapOption>(1, 0).mapName, maps.GetValue<CustomGameMapOption>(1, 0).displayName });
            Assert.Null(maps.GetValue<CustomGameMapOption>(2, 0));

            // A null answer for the allowed maps makes the load call its failure callback with the
            // server-error reason.
            ServerPhoton.Answer((byte)WebServicesOperationCode.AllowedMaps, null, () => maps.LoadItems(() => { }, b => failure = b));
            FrameLoop.Run(3, 0.02f);
            Assert.Equal(ServiceReasonCode.STR_REASON_CODE_SERVER_ERROR, failure.reasonID);
        }
        finally
        {
            ServerPhoton.Peer.RemoveAnswer((byte)WebServicesOperationCode.GameModeSelection);
            // Removes the canned room answer and initialises a fresh GameModeSelectionRequestImpl,
            // so this room does not reach other tests.
            new GameModeSelectionRequestImpl().Initialize();
        }
    }

    [Fact]
    public void PlayerSessionKeepsTheUnknownIdsWhileNoBattleWasEntered()
    {
        var container = Container();
        container.BindSelf<PlayerSession>();
        // With no battle players recorded, the session is expected to give uint.MaxValue as user
        // id, -1 as team id and no unique ids.
        BattleStateStore.players = null;
        var session = container.Build<PlayerSession>();
        Assert.Equal(uint.MaxValue, session.GetUserId());
        Assert.Equal(-1, session.GetTeamId());
        Assert.Empty(session.GetUniqueIds());
    }

    [Fact]
    public void EmailUpdateWithNoServiceAddressEndsInAGenericErrorAndKeepsTheAddress()
    {
        var container = Container();
        container.BindSelf<UserAccountService>();
        string before = Authentication.User.EmailAddress;
        IEnumerator update = container.Build<UserAccountService>().UpdateEmailAddress("new@mail");
        // The first step yields the inner send enumerator; it is drained by hand, and the next
        // step yields the outcome, GenericError.
        update.MoveNext();
        var send = (IEnumerator)update.Current;
        while (send.MoveNext())
        {
        }
        update.MoveNext();
        Assert.Equal(UserServiceErrorType.GenericError, update.Current);
        Assert.Equal(before, Authentication.User.EmailAddress);
    }

    [Fact]
    public void AvatarAtlasPacksEachCustomAvatarOrTheDefaultSideBySide()
    {
        var red = new Texture2D(2, 2);
        for (int x = 0; x < 2; x++)
            for (int y = 0; y < 2; y++)
                red.SetPixel(x, y, Color.red);
        // Both entries use a custom avatar, but "b" has no texture, so the default is expected in
        // its place.
        var avatars = new Dictionary<string, AvatarDefinition> { { "a", new AvatarDefinition(true, 0) }, { "b", new AvatarDefinition(true, 0) } };
        var custom = new Dictionary<string, Texture2D> { { "a", red }, { "b", null } };
        var task = new AvatarAtlasTask();
        task.Inject(new AvatarAtlasInputs(avatars, custom));
        var packed = task.AsTask();
        packed.Execute();
        AvatarAtlas atlas = packed.result;
        Assert.True(task.isDone);
        // The 2-pixel red texture and a 1-pixel-wide default sit side by side, giving width 3: "a"
        // covers 2/3 of the width and pixel (2,0) is the default's white.
        Assert.Equal(3, atlas.texture.width);
        Assert.Equal(new Rect(0f, 0f, 2f / 3f, 1f), atlas.rects["a"]);
        Assert.Equal(Color.red, atlas.texture.GetPixel(1, 1));
        Assert.Equal(Color.white, atlas.texture.GetPixel(2, 0));
    }
}
