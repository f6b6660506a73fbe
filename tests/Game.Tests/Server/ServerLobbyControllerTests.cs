/*
 * Wires a LobbyController and its services in an IoC container and drives it through the client's
 * Photon peer, with canned answers for the operations it sends. Run registers the shared Answers
 * plus a quitter answer, runs the action and pumps 20 frames. It then removes every answer and
 * resets the game mode selection request and the client cache. The tests cover queuing a quick
 * player, a quit penalty that keeps the player out of the queue, and a joined match that is handed
 * over once ready.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.Command;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class ServerLobbyControllerTests
{
    /// <summary>
    /// Canned responses keyed by operation code, each one a parameter map. The game mode selection
    /// answer reports that there is no custom session.
    /// </summary>
    internal static readonly Dictionary<byte, Dictionary<byte, object>> Answers = new Dictionary<byte, Dictionary<byte, object>>
    {
        { 15, new Dictionary<byte, object> { { 28, false } } },
        { (byte)WebServicesOperationCode.GameModeSelection, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, (int)Services.Web.Photon.CustomGameSessionRetrieveResponse.NoSession } } },
        { 24, new Dictionary<byte, object> { { 78, new[] { "x", "y" } }, { 66, new[] { 0, 0 } }, { 136, new[] { 1, 2 } }, { 37, new[] { false, false } }, { 145, 0L } } },
        { (byte)WebServicesOperationCode.Status, new Dictionary<byte, object> { { 43, "p" }, { 44, true }, { 45, false }, { 46, 3 } } },
        { (byte)WebServicesOperationCode.UserStatus, new Dictionary<byte, object>() },
        { (byte)WebServicesOperationCode.State, new Dictionary<byte, object>() },
    };

    /// <summary>
    /// IInputService is bound to the instance already built for NavigationService, so both resolve
    /// to one navigation service. That binding must therefore come after the NavigationService
    /// binding. The command factory builds from this same container.
    /// </summary>
    static LobbyController Build(IoCContainer container)
    {
        container.Bind<LobbyApi>().AsSingle<LobbyServiceRequestFactory>();
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        container.Bind<NavigationService>().AsSingle<GuiScreenNavigationService>();
        container.Bind<IInputService>().AsInstance((GuiScreenNavigationService)container.Build<NavigationService>());
        container.Bind<MessageBrokerFactory>().AsInstance(new ViewFactory(new ContextSource(new LobbyAndSocialEventBindingContext())));
        container.Bind<IServiceHub>().AsSingle<GameServiceHub>();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<IAnalyticsSender>().AsSingle<AnalyticsRequestFactory>();
        container.Bind<AnswerServices>().AsSingle<AnswerServicesImpl>();
        container.BindSelf<QueueView>();
        container.BindSelf<EventRelay>();
        container.BindSelf<MatchmakingService>();
        container.BindSelf<LobbyStateHolder>();
        container.BindSelf<EventBus>();
        container.BindSelf<ILoadingIndicator>();
        container.BindSelf<BusyIndicator>();
        container.BindSelf<LobbyController>();
        return container.Build<LobbyController>();
    }

    /// <summary>
    /// The quitter answer differs per test, so it is registered apart from the shared set. Removal
    /// sits in finally and still runs when act throws.
    /// </summary>
    static void Run(Action act, Dictionary<byte, object> quitter)
    {
        PhotonPeer peer = ServerPhoton.Peer;
        foreach (var answer in Answers)
            peer.RegisterAnswer(answer.Key, new OperationResponse { Parameters = answer.Value });
        peer.RegisterAnswer((byte)WebServicesOperationCode.Quitter, new OperationResponse { Parameters = quitter });
        try
        {
            act();
            FrameLoop.Run(20, 0.02f);
        }
        finally
        {
            foreach (var answer in Answers)
                peer.RemoveAnswer(answer.Key);
            peer.RemoveAnswer((byte)WebServicesOperationCode.Quitter);
            new GameModeSelectionRequestImpl().Initialize();
            ClientCache.store = new ClientStore();
        }
    }

    /// <summary>
    /// Builds the quitter answer: a flag for whether the last game was quit, and a block time.
    /// </summary>
    static Dictionary<byte, object> Quitter(bool quitLastGame, long blockTime)
    {
        return new Dictionary<byte, object> { { 41, quitLastGame }, { 42, blockTime } };
    }

    [Fact]
    public void ConnectingQueuesTheQuickPlayerWithTheCurrentModeAndLeavingCancels()
    {
        var container = new IoCContainer();
        LobbyController lobby = Build(container);
        container.Build<LobbyStateHolder>().SetLobbyState(LobbyType.QuickPlay);
        MatchResult found = null;
        int cancelled = 0;
        lobby.AddMatchFoundHandler(result => found = result);
        lobby.AddCancelledHandler(() => cancelled++);
        Dictionary<byte, object> joinSent = null;
        GameObject dialogue = ServerErrorDialogueTests.Dialogue(out UILabel title, out GenericErrorDialogueButton main);
        // Operation 0 is answered through a callback that captures the join parameters and replies
        // with 7, which the test then expects as the queue position.
        ServerPhoton.Peer.RegisterAnswer(0, request => { joinSent = request.Parameters; return new OperationResponse { Parameters = new Dictionary<byte, object> { { 13, 7 }, { 17, 0.5 } } }; });
        try
        {
            Run(lobby.ConnectToLobby, Quitter(false, 0));
            QueueView queue = container.Build<QueueView>();
            Assert.True(queue.isShown);
            Assert.Equal(7, queue.queuePosition);
            Assert.Equal(7, found.GetQueuePosition());
            Assert.Equal(new object[] { LobbyType.QuickPlay, 1, "xSuddenDeath" }, new[] { joinSent[4], joinSent[14], joinSent[41] });
            Assert.False(container.Build<BusyIndicator>().isShown);

            // Entering the lobby while queued cancels the search. The cancelled handler fires, and
            // no error dialogue is opened.
            Run(lobby.EnterLobby, Quitter(false, 0));
            Assert.NotEqual(0, cancelled);
            Assert.False(ErrorDialogueService.IsDialogueOpen());
        }
        finally
        {
            ServerPhoton.Peer.RemoveAnswer(0);
            UnityEngine.Object.Destroy(dialogue);
            lobby.OnFrameworkDestroyed();
            FrameLoop.Run(5, 0.02f);
        }
    }

    [Fact]
    public void APlayerStillBlockedForQuittingGetsThePenaltyAndIsNotQueued()
    {
        var container = new IoCContainer();
        LobbyController lobby = Build(container);
        container.Build<LobbyStateHolder>().SetLobbyState(LobbyType.QuickPlay);
        long penalty = 0;
        lobby.AddQuitPenaltyHandler(time => penalty = time);
        int sent = ServerPhoton.Peer.OperationsSent;
        // With a block time of 300, the penalty handler receives 300, exactly three operations go
        // out, and the queue view stays hidden.
        Run(lobby.ConnectToLobby, Quitter(true, 300));
        lobby.OnFrameworkDestroyed();
        Assert.Equal(300, penalty);
        Assert.Equal(sent + 3, ServerPhoton.Peer.OperationsSent);
        Assert.False(container.Build<QueueView>().isShown);
    }

    [Fact]
    public void AJoinedMatchHandsTheBattleOverOnceReadyAndLoadsItsMap()
    {
        var container = new IoCContainer();
        LobbyController lobby = Build(container);
        container.Build<LobbyStateHolder>().SetLobbyState(LobbyType.QuickPlay);
        var players = new Svelto.DataStructures.ReadOnlyDictionary<string, FriendRecord>(new Dictionary<string, FriendRecord>());
        // A ranked Pit mode. The test expects the matchmaking map name to come from the first
        // argument, host.
        var mode = new GameModeResult("host", 5055, "arena", new GameModeKey(GameModeType.Pit, true, false), DateTime.UtcNow, null, null, "", -1, false);
        var request = new JoinRequest(players, mode, null, null);
        var raised = new List<string>();
        // The handlers record which relay side fired for this request. Joining raises only the
        // secondary side. SetReady then raises the primary side and loads the mode into
        // GameModeService.
        container.Build<EventRelay>().AddSecondaryHandler(r => raised.Add(r == request ? "secondary" : "other"));
        container.Build<EventRelay>().AddPrimaryHandler(r => raised.Add(r == request ? "primary" : "other"));
        try
        {
            Run(() => lobby.JoinGame(request), Quitter(false, 0));
            Assert.Equal(new[] { "secondary" }, raised);
            Assert.Equal("host", container.Build<MatchmakingService>().mapName);
            Assert.Same(players, container.Build<MatchmakingService>().players);

            Run(lobby.SetReady, Quitter(false, 0));
            Assert.Equal(new[] { "secondary", "primary" }, raised);
            Assert.Equal(GameModeType.Pit, GameModeService.GetGameModeType());
            Assert.True(GameModeService.IsRankedMode());
            Assert.Equal(LobbyType.QuickPlay, GameModeService.GetLobbyType());
        }
        finally
        {
            // Resets the static session so the loaded Pit mode does not carry into other tests.
            new GameModeService().ResetSession();
            lobby.OnFrameworkDestroyed();
            FrameLoop.Run(5, 0.02f);
        }
    }
}
