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
        foreach (byte op in ServerLobbyControllerTests.Answers.Keys)
            ServerPhoton.Peer.RemoveAnswer(op);
        ServerPhoton.Peer.RemoveAnswer(0);
        ServerPhoton.Peer.RemoveAnswer((byte)WebServicesOperationCode.Quitter);
        _start.Dispose();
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
        ServerPhoton.Peer.RegisterAnswer((byte)WebServicesOperationCode.Quitter, new OperationResponse { Parameters = new Dictionary<byte, object> { { 41, false }, { 42, 0L } } });
        ServerPhoton.Peer.RegisterAnswer(0, new OperationResponse { Parameters = new Dictionary<byte, object> { { 13, 7 }, { 17, 0.5 } } });
        foreach (var answer in ServerLobbyControllerTests.Answers)
            ServerPhoton.Peer.RegisterAnswer(answer.Key, new OperationResponse { Parameters = answer.Value });
        FrameLoop.Run(frames, 0.02f);
    }

    [Fact]
    public void AServerEventGivenToThePeerReachesTheQueuedLobby()
    {
        LobbyController lobby = _container.Build<LobbyController>();
        _container.Build<LobbyStateHolder>().SetLobbyState(LobbyType.QuickPlay);
        int cancelled = 0;
        lobby.AddCancelledHandler(() => cancelled++);
        JoinRequest matched = null;
        _container.Build<EventRelay>().AddSecondaryHandler(request => matched = request);

        lobby.ConnectToLobby();
        Serve(20);
        Assert.True(_container.Build<QueueView>().isShown);
        ServerPhoton.Peer.Listener.OnEvent(new EventData { Code = (byte)LobbyServiceLayer.Photon.LobbyEventCode.ErrorInQueue, Parameters = new Dictionary<byte, object> { { 21, (short)9 }, { 22, "no lobby" } } });
        Serve(2);
        Assert.NotEqual(0, cancelled);

        lobby.ConnectToLobby();
        Serve(20);
        var parameters = new Dictionary<byte, object>
        {
            { 6, "map" }, { 7, 3 }, { 8, "game" }, { 1, GameModeType.Pit }, { 40, "" }, { 25, false }, { 27, true },
            { 42, false }, { 5, new[] { ServerLobbyEventTests.Player("al", "", 1, true) } }, { 23, new ExitGames.Client.Photon.Hashtable() },
        };
        ServerPhoton.Peer.Listener.OnEvent(new EventData { Code = (byte)LobbyServiceLayer.Photon.LobbyEventCode.EnterBattle, Parameters = parameters });
        Assert.Null(matched);
        try
        {
            Serve(2);
            Assert.Equal("game", matched.gameParameters.gameName);
        }
        finally
        {
            BattleStateStore.players = null;
            BattleStateStore.avatarDefinitions = null;
        }
    }

    [Fact]
    public void ARoutedEventGoesOutOnTheGameServersPeer()
    {
        var peer = (PhotonPeer)typeof(GameServerConnection).GetField("_peer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Connection);
        int before = peer.RaisedEvents.Count;

        _container.Build<ICommandFactory>().Build<RequestCapturePointsCommand>().Execute();

        EventData raised = peer.RaisedEvents[before];
        Assert.Equal((byte)NetworkEvent.RequestCapturePoints, raised.Code);
        Assert.Equal(new byte[1], raised.Parameters[245]);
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

        Connection.OnEvent(new EventData { Code = (byte)NetworkEvent.Dispatch, Parameters = new Dictionary<byte, object> { { 245, saved.Serialize() } } });
        Connection.OnEvent(new EventData { Code = (byte)NetworkEvent.MachineDestroyed, Parameters = new Dictionary<byte, object> { { 245, 42 } } });

        Assert.Equal(10u, primary[1]);
        Assert.Equal(4, revision);
        Assert.Equal(42, destroyed);
    }

    [Fact]
    public void AFailedConnectionToTheGameServerEndsTheJoin()
    {
        LobbyController lobby = _container.Build<LobbyController>();
        int joined = 0;
        _container.Build<EventRelay>().AddPrimaryHandler(request => joined++);
        var mode = new GameModeResult("map", 1, "game", new GameModeKey(GameModeType.Pit, true, false), DateTime.UtcNow, null, null, "", -1, false);
        lobby.JoinGame(new JoinRequest(new Svelto.DataStructures.ReadOnlyDictionary<string, FriendRecord>(new Dictionary<string, FriendRecord>()), mode, null, null));

        _container.Build<ICommandFactory>().Build<ConnectCommand>().Inject(new HostConnectCommand("localhost", 5055, null, new byte[2])).Execute();
        Serve(5);
        lobby.SetReady();
        Serve(10);

        Assert.Equal(0, joined);
    }
}
