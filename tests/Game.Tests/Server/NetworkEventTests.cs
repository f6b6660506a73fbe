/*
 * Drives the client's network handling through the program that HostStart starts, using the
 * container it exposes. Lobby-server events are handed straight to the fake Photon peer's
 * listener, and game-server events go to GameServerConnection.OnEvent. Serve registers canned
 * answers on the peer for the requests that will be sent, then runs frames so those requests are
 * answered. Each test gets a fresh instance, and Dispose drains requests that are still waiting,
 * removes every answer Serve registered, disposes the start and resets session and cache state, so
 * one test's state cannot reach the next.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using RCNetwork.Events;
using Svelto.Command;
using Svelto.IoC;
using UnityEngine;
using Xunit;

// The servers' events and the client's network events, through the program as host/ starts it.
public class NetworkEventTests : IDisposable
{
    readonly HostStart _start = new HostStart();
    readonly IContainer _container;

    public NetworkEventTests()
    {
        _container = _start.Container;
    }

    public void Dispose()
    {
        // The requests still waiting are answered before the schedulers stop.
        FrameLoop.Run(10, 0.02f);
        // These are the same operation codes that Serve registers answers for.
        foreach (byte op in ServerLobbyControllerTests.Answers.Keys)
            ServerPhoton.Peer.RemoveAnswer(op);
        ServerPhoton.Peer.RemoveAnswer(0);
        ServerPhoton.Peer.RemoveAnswer((byte)WebServicesOperationCode.Quitter);
        _start.Dispose();
        // Session, game-mode selection and client cache state outlive the start, so they are reset
        // here.
        new GameModeService().ResetSession();
        new GameModeSelectionRequestImpl().Initialize();
        ClientCache.store = new ClientStore();
    }

    GameServerConnection Connection
    {
        get { return (GameServerConnection)_container.Build<IConnectionHandler>(); }
    }

    static void Serve(int frames)
    {
        // Answers are registered again on every call and must be in place before the frames run,
        // because requests are only answered while the frame loop runs.
        ServerPhoton.Peer.RegisterAnswer((byte)WebServicesOperationCode.Quitter, new OperationResponse { Parameters = new Dictionary<byte, object> { { 41, false }, { 42, 0L } } });
        ServerPhoton.Peer.RegisterAnswer(0, new OperationResponse { Parameters = new Dictionary<byte, object> { { 13, 7 }, { 17, 0.5 } } });
        foreach (var answer in ServerLobbyControllerTests.Answers)
            ServerPhoton.Peer.RegisterAnswer(answer.Key, new OperationResponse { Parameters = answer.Value });
        FrameLoop.Run(frames, 0.02f);
    }

    static void Lobby(LobbyServiceLayer.Photon.LobbyEventCode code, Dictionary<byte, object> parameters)
    {
        // Raises the event as though the lobby server had sent it, without going through a
        // connection.
        ServerPhoton.Peer.Listener.OnEvent(new EventData { Code = (byte)code, Parameters = parameters });
    }

    [Fact]
    public void TheLobbyHearsTheServersEventsFromQueueToAFailedConnectionToTheFoundHost()
    {
        LobbyController lobby = _container.Build<LobbyController>();
        _container.Build<LobbyStateHolder>().SetLobbyState(LobbyType.QuickPlay);
        int cancelled = 0;
        lobby.AddCancelledHandler(() => cancelled++);
        JoinRequest matched = null;
        _container.Build<EventRelay>().AddSecondaryHandler(request => matched = request);
        int joined = 0;
        _container.Build<EventRelay>().AddPrimaryHandler(request => joined++);

        Lobby(LobbyServiceLayer.Photon.LobbyEventCode.StatusChanged, new Dictionary<byte, object> { { 43, "p" }, { 44, true }, { 45, false }, { 46, 5 } });
        Serve(1);
        // The 5 carried by the status event comes back as the queue index after one frame.
        Assert.Equal(5, lobby.GetQueueIndex());

        lobby.ConnectToLobby();
        Serve(20);
        Assert.True(_container.Build<QueueView>().isShown);
        Lobby(LobbyServiceLayer.Photon.LobbyEventCode.Kicked, new Dictionary<byte, object> { { 21, (short)9 } });
        Serve(2);
        // A Kicked event sent while queued makes the lobby fire its cancelled handlers.
        Assert.NotEqual(0, cancelled);

        lobby.ConnectToLobby();
        Serve(20);
        var parameters = new Dictionary<byte, object>
        {
            { 6, "map" }, { 7, 3 }, { 8, "game" }, { 1, GameModeType.Pit }, { 40, "" }, { 25, false }, { 27, true },
            { 42, false }, { 5, new[] { ServerLobbyEventTests.Player("al", "", 1, true) } }, { 23, new ExitGames.Client.Photon.Hashtable() },
        };
        Lobby(LobbyServiceLayer.Photon.LobbyEventCode.EnterBattle, parameters);
        // The secondary handler is not called while the event is raised; it is called only once
        // frames run, as the next assertion shows.
        Assert.Null(matched);
        try
        {
            Serve(2);
            Assert.Equal("game", matched.gameParameters.gameName);

            // A found host with no address is reported, and nothing connects to it.
            Lobby(LobbyServiceLayer.Photon.LobbyEventCode.HostFound, new Dictionary<byte, object> { { 59, "" }, { 60, 5055 }, { 23, new ExitGames.Client.Photon.Hashtable() } });
            Serve(1);
            // The host with an empty address is not connected to, so the peer has no server
            // address.
            Assert.Null(((PhotonPeer)BattleScene.Field(Connection, "_peer")).ServerAddress);

            // The found host cannot be reached (no server), so the join ends: getting ready later joins nothing.
            Lobby(LobbyServiceLayer.Photon.LobbyEventCode.HostFound, new Dictionary<byte, object> { { 59, "localhost" }, { 60, 5055 }, { 23, new ExitGames.Client.Photon.Hashtable() } });
            Serve(5);
            lobby.SetReady();
            Serve(10);
            // Zero joins means the unreachable host ended the join, so becoming ready afterwards
            // started nothing.
            Assert.Equal(0, joined);
        }
        finally
        {
            // Cleared whether or not the assertions pass, so no later test sees this battle's
            // players or avatars.
            BattleStateStore.players = null;
            BattleStateStore.avatarDefinitions = null;
        }
    }

    [Fact]
    public void AnEventFromTheGameServerRunsTheCommandRegisteredForItsCode()
    {
        Dictionary<int, uint> primary = null;
        int revision = 0;
        _container.Build<AbilityDispatchService>().ItemValuesDispatched += (p, s, r) => { primary = p; revision = r; };
        int destroyed = 0;
        _container.Build<MachineEvents>().ObserveMachineDestroyed(e => destroyed = e.targetMachineId);
        var saved = new ItemSaveData(new Dictionary<int, uint> { { 1, 20u } }, new Dictionary<int, uint> { { 1, 10u } }, 4);

        // The payload carries two item dictionaries and revision 4; the handler receives the
        // second dictionary, so primary[1] is 10 and not 20.
        Connection.OnEvent(new EventData { Code = (byte)NetworkEvent.Dispatch, Parameters = new Dictionary<byte, object> { { 245, saved.Serialize() } } });
        Connection.OnEvent(new EventData { Code = (byte)NetworkEvent.MachineDestroyed, Parameters = new Dictionary<byte, object> { { 245, 42 } } });
        float countdown = 0;
        // The listener is added before the message arrives; the 75f encoded in the bytes comes
        // back as a 75 s countdown.
        _container.Build<IMessageHandler>().RegisterCountdownListener(s => countdown = s);
        Connection.OnEvent(new EventData { Code = (byte)NetworkEvent.ForwardMessage, Parameters = new Dictionary<byte, object> { { 245, BitConverter.GetBytes(75f) } } });

        Assert.Equal(10u, primary[1]);
        Assert.Equal(4, revision);
        Assert.Equal(42, destroyed);
        Assert.Equal(75f, countdown);
    }

    [Fact]
    public void EventsWhosePayloadNoLayoutOfThisPartReadsRunNoCommand()
    {
        // Every payload is eight zero bytes; the test passes as long as handling these codes
        // throws nothing.
        foreach (NetworkEvent code in new[] { NetworkEvent.ApplyPresentation, NetworkEvent.DispatchRequest, NetworkEvent.RequestDispatch, NetworkEvent.SpawnBases, NetworkEvent.ToggleState })
            Connection.OnEvent(new EventData { Code = (byte)code, Parameters = new Dictionary<byte, object> { { 245, new byte[8] } } });
    }
}
