/*
 * Drives the lobby side of matchmaking for one client, from login through queueing to launching a
 * battle. ConnectToLobby starts a chain of Svelto task routines: login, then session and game-mode
 * retrieval, then an optional quitter-penalty check, then the queue join. Once a match arrives
 * from the lobby event bus or from JoinGame, StartMatch and JoinGameRoutine take over. The
 * routines share the inQueue, queueFinished, isReady, inBattle and connectionFailed flags with the
 * event callbacks, so setting queueFinished or connectionFailed elsewhere changes what a pending
 * routine does next. ResetQueueState is the common exit path for queue failure, leaving and abort.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Services.Web.Photon;
using Svelto.Command;
using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;
using Console = Utility.Console;

internal sealed class LobbyController : IInitialize, IWaitForFrameworkDestruction
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private LobbyApi lobbyApi;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ICommandFactory commandFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IInputService inputService;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private MessageBrokerFactory lobbyEventBus;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IServiceHub serviceHub;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IServiceRequestFactory serviceRequestFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IAnalyticsSender analyticsSender;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private MessageBrokerFactory messageBrokerFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private AnswerServices answerServices;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private QueueView queueView;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EventRelay eventRelay;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private MatchmakingService matchmakingService;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private LobbyStateHolder lobbyStateHolder;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EventBus eventBus;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ILoadingIndicator loadingIndicator;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private BusyIndicator busyIndicator;

	/// <summary>
	/// Multicast callbacks raised when a queue join returns its result, when queue state is reset,
	/// and with the server's block time for a quitter.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Action<MatchResult> matchFound;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Action cancelled;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Action<long> quitPenalty;

	/// <summary>
	/// True from a successful queue join until StartMatch or ResetQueueState; OnClientStoreChanged
	/// only reacts while it is set.
	/// </summary>
	private bool inQueue;

	/// <summary>
	/// Set whenever the queue ends on purpose (leave, abort, error, match). A pending QueueRoutine
	/// checks it after the join returns, and OnEventsStopped shows its dialog only when it is still
	/// false.
	/// </summary>
	private bool queueFinished;

	/// <summary>
	/// Built lazily by QueueRoutine and disposed and nulled by ResetQueueState, so each queue
	/// session gets fresh subscriptions.
	/// </summary>
	private IEventBus lobbyEvents;

	private IEventBus statusEvents;

	/// <summary>
	/// Polled every frame by JoinGameRoutine; set through SetReady and cleared when a match starts
	/// or a queue routine begins.
	/// </summary>
	private bool isReady;

	/// <summary>
	/// Once set by JoinGameRoutine, ResetQueueState stops reporting the Ready matchmaking state to
	/// the server; ConnectToLobby clears it.
	/// </summary>
	private bool inBattle;

	/// <summary>
	/// Set by the error entry points below and read by the JoinGameRoutine wait loop to give up on
	/// joining; cleared only in StartMatch.
	/// </summary>
	private bool connectionFailed;

	/// <summary>
	/// Lets JoinGameRoutine skip its own error command when a fatal error was already shown; the
	/// loop clears it after use.
	/// </summary>
	private bool fatalErrorShown;

	/// <summary>
	/// Replaced by OnClientStoreChanged; read for the queue index and the map-download flag sent
	/// with a join.
	/// </summary>
	private ClientStore clientStore = new ClientStore();

	[Inject]
	private LobbyApi LobbyRequests
	{
		get
		{
			return lobbyApi;
		}
		set
		{
			lobbyApi = value;
		}
	}

	[Inject]
	private ICommandFactory CommandFactory
	{
		get
		{
			return commandFactory;
		}
		set
		{
			commandFactory = value;
		}
	}

	[Inject]
	private IInputService InputHandler
	{
		get
		{
			return inputService;
		}
		set
		{
			inputService = value;
		}
	}

	[Inject]
	private MessageBrokerFactory LobbyEvents
	{
		get
		{
			return lobbyEventBus;
		}
		set
		{
			lobbyEventBus = value;
		}
	}

	[Inject]
	private IServiceHub ServiceHub
	{
		get
		{
			return serviceHub;
		}
		set
		{
			serviceHub = value;
		}
	}

	[Inject]
	private IServiceRequestFactory RequestFactory
	{
		get
		{
			return serviceRequestFactory;
		}
		set
		{
			serviceRequestFactory = value;
		}
	}

	[Inject]
	private IAnalyticsSender Analytics
	{
		get
		{
			return analyticsSender;
		}
		set
		{
			analyticsSender = value;
		}
	}

	[Inject]
	private MessageBrokerFactory BrokerFactory
	{
		get
		{
			return messageBrokerFactory;
		}
		set
		{
			messageBrokerFactory = value;
		}
	}

	[Inject]
	private AnswerServices StatusServices
	{
		get
		{
			return answerServices;
		}
		set
		{
			answerServices = value;
		}
	}

	[Inject]
	private QueueView QueueScreen
	{
		get
		{
			return queueView;
		}
		set
		{
			queueView = value;
		}
	}

	[Inject]
	private EventRelay Relay
	{
		get
		{
			return eventRelay;
		}
		set
		{
			eventRelay = value;
		}
	}

	[Inject]
	private MatchmakingService Matchmaking
	{
		get
		{
			return matchmakingService;
		}
		set
		{
			matchmakingService = value;
		}
	}

	[Inject]
	private LobbyStateHolder LobbyStateSource
	{
		get
		{
			return lobbyStateHolder;
		}
		set
		{
			lobbyStateHolder = value;
		}
	}

	[Inject]
	private EventBus Events
	{
		get
		{
			return eventBus;
		}
		set
		{
			eventBus = value;
		}
	}

	[Inject]
	private ILoadingIndicator Loading
	{
		get
		{
			return loadingIndicator;
		}
		set
		{
			loadingIndicator = value;
		}
	}

	[Inject]
	private BusyIndicator Busy
	{
		get
		{
			return busyIndicator;
		}
		set
		{
			busyIndicator = value;
		}
	}

	/// <summary>
	/// Lock-free add: read the current delegate, build the combined one, and swap it in only if the
	/// field still holds what was read. If another thread changed it meanwhile, CompareExchange
	/// returns that newer value and the loop retries with it. The remove and other handler methods
	/// below use the same pattern.
	/// </summary>
	public void AddMatchFoundHandler(Action<MatchResult> handler)
	{
		Action<MatchResult> action = matchFound;
		while (true)
		{
			Action<MatchResult> action2 = action;
			action = Interlocked.CompareExchange(ref matchFound, (Action<MatchResult>)Delegate.Combine(action2, handler), action);
			if ((object)action == action2)
			{
				break;
			}
		}
	}

	public void RemoveMatchFoundHandler(Action<MatchResult> handler)
	{
		Action<MatchResult> action = matchFound;
		while (true)
		{
			Action<MatchResult> action2 = action;
			action = Interlocked.CompareExchange(ref matchFound, (Action<MatchResult>)Delegate.Remove(action2, handler), action);
			if ((object)action == action2)
			{
				break;
			}
		}
	}

	public void AddCancelledHandler(Action handler)
	{
		Action action = cancelled;
		while (true)
		{
			Action action2 = action;
			action = Interlocked.CompareExchange(ref cancelled, (Action)Delegate.Combine(action2, handler), action);
			if ((object)action == action2)
			{
				break;
			}
		}
	}

	public void RemoveCancelledHandler(Action handler)
	{
		Action action = cancelled;
		while (true)
		{
			Action action2 = action;
			action = Interlocked.CompareExchange(ref cancelled, (Action)Delegate.Remove(action2, handler), action);
			if ((object)action == action2)
			{
				break;
			}
		}
	}

	public void AddQuitPenaltyHandler(Action<long> handler)
	{
		Action<long> action = quitPenalty;
		while (true)
		{
			Action<long> action2 = action;
			action = Interlocked.CompareExchange(ref quitPenalty, (Action<long>)Delegate.Combine(action2, handler), action);
			if ((object)action == action2)
			{
				break;
			}
		}
	}

	public void RemoveQuitPenaltyHandler(Action<long> handler)
	{
		Action<long> action = quitPenalty;
		while (true)
		{
			Action<long> action2 = action;
			action = Interlocked.CompareExchange(ref quitPenalty, (Action<long>)Delegate.Remove(action2, handler), action);
			if ((object)action == action2)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Runs after injection. Clearing the stored flag means the quitter popup can be shown again in
	/// each run. Client store updates are then listened for on their own bus, separate from the
	/// per-queue lobby bus.
	/// </summary>
	public void OnDependenciesInjected()
	{
		SetPenaltyFlag(false);
		statusEvents = BrokerFactory.BuildEventBus();
		statusEvents.Subscribe<StatusEvent, ClientStore>(OnClientStoreChanged, null);
	}

	/// <summary>
	/// Disposes whichever buses are still alive; either may already be null after a reset.
	/// </summary>
	public void OnFrameworkDestroyed()
	{
		if (lobbyEvents != null)
		{
			lobbyEvents.Dispose();
			lobbyEvents = null;
		}
		if (statusEvents != null)
		{
			statusEvents.Dispose();
			statusEvents = null;
		}
	}

	internal void JoinGame(JoinRequest request)
	{
		StartMatch(request, true);
	}

	/// <summary>
	/// Clears inBattle so a later reset reports Ready again, then runs the login chain as a task
	/// routine with Busy.Hide passed to Start.
	/// </summary>
	internal void ConnectToLobby()
	{
		inBattle = false;
		Utility.Console.Log("[Resurrection] notifyCheckResurrectionSuccessful");
		Svelto.Tasks.TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumerator(LoginRoutine()).Start(null, Busy.Hide);
	}

	/// <summary>
	/// Leaving with no callback just resets the queue and tells the server.
	/// </summary>
	internal void EnterLobby()
	{
		LeaveQueue(null);
	}

	/// <summary>
	/// The login result is a bool that SessionRetrieveRoutine receives as skipQueue. On failure the
	/// queue screen is hidden and navigation popped through OnServiceFailed.
	/// </summary>
	private IEnumerator LoginRoutine()
	{
		Busy.Show();
		var loginRequest = LobbyRequests.Create<LoginRequest>();
		var loginTask = new TaskService<bool>(loginRequest);
		yield return new TaskEnumerable(loginTask, () => Busy.Show(), () => Busy.Hide()).GetEnumerator();

		if (loginTask.succeeded)
		{
			Busy.Hide();
			yield return SessionRetrieveRoutine(loginTask.result);
		}
		else
		{
			OnServiceFailed(loginTask.behaviour);
			Busy.Hide();
			yield return null;
		}
	}

	private IEnumerator SessionRetrieveRoutine(bool skipQueue)
	{
		// When login reports the queue can be skipped, the queue screen is dismissed and the
		// routine stops here.
		if (skipQueue)
		{
			QueueScreen.Hide();
			InputHandler.PopCurrentNavigationState(true);
			yield return Break.It;
		}

		// Cleared before the session request so a finished flag from an earlier queue does not
		// stop the coming join.
		queueFinished = false;
		bool isCustomGame = false;
		var sessionRequest = RequestFactory.Create<GameModeSelectionRequest>();
		var sessionTask = new TaskService<GameModeSelectionResponse>(sessionRequest);
		yield return sessionTask;
		if (!sessionTask.succeeded)
		{
			ErrorDialogueService.ShowError(sessionTask.behaviour);
			yield break;
		}

		var session = sessionTask.result;
		if (session.retrieveResponse == CustomGameSessionRetrieveResponse.SessionRetrieved)
		{
			isCustomGame = true;
		}
		// A retrieved custom game session goes straight to the queue without the quitter check.
		if (isCustomGame)
		{
			yield return QueueRoutine();
			yield break;
		}

		// Only lobby types with a quitter penalty ask the server for quitter info; a failed
		// request ends the chain.
		if (GameModeUtils.HasQuitterPenalty(GetLobbyType()))
		{
			var quitterRequest = ServiceHub.Create<QuitterRequest>();
			var quitterTask = new TaskService<LobbyServiceLayer.QuitterInfo>(quitterRequest);
			yield return new TaskEnumerable(quitterTask, () => Busy.Show(), () => Busy.Hide()).GetEnumerator();
			if (!quitterTask.succeeded)
			{
				OnServiceFailed(quitterTask.behaviour);
				yield break;
			}
			yield return QuitPenaltyRoutine(quitterTask.result);
		}
		yield return QueueRoutine();
	}

	/// <summary>
	/// Three cases: no quit last game means nothing happens; a non-zero block time is passed to the
	/// quitPenalty handlers; a zero block time shows the penalty command once, until the
	/// PlayerPrefs flag records it as seen.
	/// </summary>
	private IEnumerator QuitPenaltyRoutine(LobbyServiceLayer.QuitterInfo quitterInfo)
	{
		if (!quitterInfo.QuitLastGame)
		{
			yield break;
		}
		if (quitterInfo.QuitterBlockTime != 0)
		{
			if (quitPenalty != null)
			{
				quitPenalty(quitterInfo.QuitterBlockTime);
			}
			yield return Break.It;
		}
		else if (!HasSeenQuitterPopup())
		{
			CommandFactory.Build<PenaltyCommand>().Execute();
			yield return Break.It;
		}
	}

	/// <summary>
	/// Builds the lobby bus if needed, works out the mode key, sends the join with the current
	/// client store, and on success shows the queue position and reports the InQueue status and
	/// Queuing state.
	/// </summary>
	private IEnumerator QueueRoutine()
	{
		isReady = false;
		LobbyType lobbyType = LobbyStateSource.GetLobbyState();
		bool isCustomGame = lobbyType == LobbyType.CustomGame;
		if (lobbyEvents == null)
		{
			lobbyEvents = LobbyEvents.BuildEventBus();
			lobbyEvents.Subscribe<JoinedEvent, LobbyError>(OnJoinError, null);
			lobbyEvents.Subscribe<AbandonEvent, LobbyError>(OnAbandoned, null);
			lobbyEvents.Subscribe<KickEvent, LobbyError>(OnKicked, null);
			lobbyEvents.Subscribe<HostFoundEvent, LobbyServiceLayer.Host, NetworkConfig>(OnHostFound, null);
			lobbyEvents.Subscribe<SearchStartedEvent>(OnSearchStarted, null);
			lobbyEvents.Subscribe<SearchStoppedEvent>(OnSearchStopped, null);
			lobbyEvents.Subscribe<MatchFoundEvent, JoinRequest>(OnMatchFound, OnMatchFoundFailed);
			if (!isCustomGame)
			{
				// Custom games are not aborted when the service reports itself unavailable.
				lobbyEvents.Subscribe<UnavailableEvent>(AbortQueue, null);
			}
			// OnEventsStopped reports an unexpected end of the event stream; StartMatch removes it
			// before a battle.
			lobbyEvents.AddStoppedHandler(OnEventsStopped);
		}

		// Stays empty for custom games, which do not send a map and mode.
		string modeKey = string.Empty;
		if (!isCustomGame)
		{
			var gameModeRequest = ServiceHub.Create<IBkvServiceRequest>();
			var gameModeTask = gameModeRequest.AsTask();
			yield return gameModeTask;
			if (!gameModeTask.succeeded)
			{
				OnServiceFailed(gameModeTask.behaviour);
				yield break;
			}
			var gameModeResult = gameModeTask.result;
			var sessionInfo = gameModeResult.CurrentSelection;
			// The key is the map name followed by the mode type's string form, e.g. map "Arena"
			// with a mode printing as "Ranked" gives "ArenaRanked".
			modeKey = sessionInfo.mapName + sessionInfo.gameModeType;
		}

		var joinData = new QueueJoinData(clientStore, GetEventBusState(), lobbyType, GetQueueIndex(), clientStore.NeedsMapDownload(), modeKey);
		var joinRequest = ServiceHub.Create<QueueJoinRequest>();
		joinRequest.Inject(joinData);
		var joinTask = joinRequest.AsTask();
		yield return joinTask;

		var behaviour = joinTask.behaviour;
		// An expired event system on a normal queue aborts at once. Other failures yield the task
		// again wrapped with busy show/hide callbacks, and success is checked a second time below.
		if (!joinTask.succeeded)
		{
			var error = (LobbyError)behaviour.errorCode;
			if (!isCustomGame && error == LobbyError.strEventSystemExpired)
			{
				AbortQueue();
				yield break;
			}
			yield return new TaskEnumerable(joinTask, () => Busy.Show(), () => Busy.Hide()).GetEnumerator();
		}
		if (!joinTask.succeeded)
		{
			OnServiceFailed(behaviour);
			yield break;
		}

		var matchResult = joinTask.result;
		int queuePosition = matchResult.GetQueuePosition();
		Utility.Console.Log("[Spectate] in querying the md5sum for the map to spectate.");
		// If the queue was left, aborted or matched while the join was pending, the routine stops
		// before showing the queue screen.
		if (queueFinished)
		{
			yield return Break.It;
		}

		QueueScreen.Show();
		QueueScreen.SetQueuePosition(queuePosition);
		if (matchFound != null)
		{
			matchFound(matchResult);
		}
		inQueue = true;
		SendStatus(inQueue, Display.PlayerState.InQueue);
		yield return StateRoutine(MatchmakingStatus.Queuing);
	}

	/// <summary>
	/// Called when the lobby reports a host; a usable address is handed to ConnectCommand together
	/// with the port, network config and a two-byte payload.
	/// </summary>
	private void OnHostFound(LobbyServiceLayer.Host host, NetworkConfig config)
	{
		Utility.Console.Log("[CustomGameServices] in onGameReadyReceived");
		string hostAddress = host.hostAddress;
		// An empty or null address is reported, and nothing connects.
		if (string.IsNullOrEmpty(hostAddress))
		{
			if (hostAddress != null)
			{
				Utility.Console.LogError($"[Spectate] in onGameReadyReceived failed to connect. Empty host address: {hostAddress}");
			}
			else
			{
				Utility.Console.LogError("[Spectate] in onGameReadyReceived failed to connect. Null host address.");
			}

			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("Cause", hostAddress);
			Dictionary<string, string> extraInfo = dictionary;
			DialogService.LogError("Failed_to_connect_to_spectate", null, null, extraInfo);
			return;
		}
		byte[] payload = new byte[2];
		HostConnectCommand connectCommand = new HostConnectCommand(hostAddress, host.hostPort, config, payload);
		CommandFactory.Build<ConnectCommand>().Inject(connectCommand).Execute();
	}

	/// <summary>
	/// queueFinished is set first so a pending QueueRoutine stops and OnEventsStopped stays silent.
	/// The server queue is then reset, and onLeft runs only after the local reset.
	/// </summary>
	private void LeaveQueue(Action onLeft)
	{
		Utility.Console.Log(StringLookup.iiz(115461451));
		Busy.Show();
		queueFinished = true;
		ServiceHub.Create<ResetRequest>().Execute();
		FinishQueue(onLeft);
		Busy.Hide();
	}

	/// <summary>
	/// Stored as 1 or 0. HasSeenQuitterPopup is true only for exactly 1, so a missing key reads as
	/// not seen.
	/// </summary>
	public void SetPenaltyFlag(bool seen)
	{
		PlayerPrefs.SetInt("QuitterPopupKey", seen ? 1 : 0);
	}

	private static bool HasSeenQuitterPopup()
	{
		return PlayerPrefs.GetInt("QuitterPopupKey") == 1;
	}

	internal void SetReady()
	{
		isReady = true;
	}

	/// <summary>
	/// The error entry points all set connectionFailed, which ends the JoinGameRoutine wait loop on
	/// its next frame.
	/// </summary>
	internal void OnQueueFailed()
	{
		Utility.Console.LogError("in onQueueTimeout, Attempt 4 will be on the next call");
		connectionFailed = true;
	}

	internal void OnFatalError()
	{
		connectionFailed = true;
		fatalErrorShown = true;
	}

	internal void OnServerError()
	{
		Utility.Console.LogError("in onFailedServerSeems, Attempt 2 will be on the next call");
		connectionFailed = true;
	}

	internal void OnNetworkError()
	{
		Utility.Console.LogError("in onFailedInstanceSelected, Attempt 3 will be on the next call");
		connectionFailed = true;
	}

	/// <summary>
	/// While queued, an unsupported store forces leaving the queue and shows the dialog once the
	/// local reset is done. The map-download check that picks the message reads the previously
	/// stored store, because the field is replaced only at the end. A supported store that needs a
	/// map download is reported to the server instead.
	/// </summary>
	private void OnClientStoreChanged(ClientStore store)
	{
		if (inQueue)
		{
			if (!store.IsSupported())
			{
				string title;
				string message;
				if (clientStore.NeedsMapDownload())
				{
					title = Localization.Get("Spectate_Incompatible_Map", true);
					message = Localization.Get("Spectate_Incompatible_Download_Map", true);
				}
				else
				{
					title = Localization.Get("Spectate_Bracket_Error", true);
					message = Localization.Get("Spectate_No_Spectate_Support", true);
				}

				LeaveQueue(delegate
				{
					ErrorDialogueService.ShowDialogue(new ErrorDialogData(title, message), null);
				});
			}
			else if (store.NeedsMapDownload())
			{
				ServiceHub.Create<StatusUpdateRequest, ClientStore>(store).Execute();
			}
		}
		clientStore = store;
	}

	private void OnSearchStarted()
	{
		Utility.Console.Log("[Battle] LeaveAfkReaderOnExit");
		QueueScreen.OnSearchStarted();
	}

	private void OnSearchStopped()
	{
		Utility.Console.Log("[Battle] LeaveAfkToDeathScreen");
		QueueScreen.OnSearchStopped();
	}

	/// <summary>
	/// Only a failure answer is registered; success needs no handling here.
	/// </summary>
	internal void SendReadyState(bool ready)
	{
		ReadyRequest readyRequest = ServiceHub.Create<ReadyRequest>();
		readyRequest.Inject(ready);
		readyRequest.SetAnswer(new ServiceAnswer(OnReadyStateFailed));
		readyRequest.Execute();
	}

	/// <summary>
	/// Undoes the queue on both sides: server reset, local reset and status, then navigation pop
	/// and error dialog.
	/// </summary>
	private void OnReadyStateFailed(ServiceBehaviour behaviour)
	{
		ServiceHub.Create<ResetRequest>().Execute();
		DialogService.LogError(behaviour.exceptionThrown);
		ResetQueueState();
		InputHandler.PopCurrentNavigationState(true);
		ErrorDialogueService.ShowError(behaviour);
	}

	private void OnMatchFound(JoinRequest request)
	{
		StartMatch(request, false);
	}

	/// <summary>
	/// Shared by lobby-found matches and direct joins. Removing the stopped handler first keeps the
	/// later reset from showing a "service not available" dialog. queueFinished stops any pending
	/// QueueRoutine. The battle is configured before JoinGameRoutine starts.
	/// </summary>
	private void StartMatch(JoinRequest request, bool fromDirectJoin)
	{
		Utility.Console.Log("[MM] onMatchingMakingSuccess");
		if (lobbyEvents != null)
		{
			lobbyEvents.RemoveStoppedHandler(OnEventsStopped);
		}
		isReady = false;
		connectionFailed = false;
		queueFinished = true;
		inQueue = false;
		SendStatus(inQueue, Display.PlayerState.InBattle);
		GameModeCommand gameModeCommand = CommandFactory.Build<GameModeCommand>();
		var gameMode = request.BattleParameters;
		gameModeCommand.SetBattle(gameMode.BattleMapName, gameMode.BattleLocation, gameMode.BattleNetworkConfig);
		gameModeCommand.Execute();
		Matchmaking.SetPlayers(request.PlayersByName);
		Svelto.Tasks.TaskRunner.Instance.Run(JoinGameRoutine(request, fromDirectJoin));
	}

	/// <summary>
	/// Waits frame by frame until SetReady or a connection failure. It then registers the join,
	/// reports InBattle, locks keyboard shortcuts, picks the map and mode, waits for the screen
	/// switch and finalizes the launch.
	/// </summary>
	private IEnumerator JoinGameRoutine(JoinRequest request, bool fromDirectJoin)
	{
		Loading.ShowIndicator("[Battle]", false);
		Relay.RaiseSecondary(request);
		ServiceHub.Create<ResetRequest>().Execute();

		while (!isReady)
		{
			// On failure the routine refreshes, hides loading and shows the generic connect error,
			// unless a fatal error dialog was already shown. The fatal flag is cleared either way
			// so it does not suppress the next failure.
			if (connectionFailed)
			{
				CommandFactory.Build<RefreshCommand2>().Execute();
				Loading.HideIndicator("[Battle]");

				if (fatalErrorShown)
				{
					fatalErrorShown = false;
				}
				else
				{
					var message = StringTableBase<StringTable>.Instance.GetString("Unable_To_Connect_To_Game_Server_Description");
					CommandFactory.Build<ErrorCommand>().Inject(message).Execute();
				}
				yield return Break.It;
			}
			yield return null;
		}

		var joinService = Analytics.Create<JoinRequestService, JoinRequest>(request);
		var joinTask = new TaskService(joinService);
		yield return joinTask;
		// A failed join registration is only logged; the battle launch continues.
		if (!joinTask.succeeded)
		{
			var errorBody = joinTask.behaviour.errorBody;
			Utility.Console.LogError("[InBattle] Getting the server query provider service failed. Behaviour response: " + errorBody);
		}
		yield return StateRoutine(MatchmakingStatus.InBattle);

		InputHandler.PopCurrentNavigationState(true);
		InputHandler.SetShortCutMode(ShortCutMode.NoKeyboardInputAllowed);
		Relay.RaisePrimary(request);
		// From here on ResetQueueState will not push the Ready state to the server.
		inBattle = true;

		var getMatchInfoService = RequestFactory.Create<IBkvServiceRequest>();
		var getMatchInfoServiceTask = getMatchInfoService.AsTask();
		yield return getMatchInfoServiceTask;
		// A failed match info fetch is only logged; the branch below then falls back to the
		// request's data.
		if (!getMatchInfoServiceTask.succeeded)
		{
			var errorBody = getMatchInfoServiceTask.behaviour.errorBody;
			Utility.Console.LogError("[InBattle] Getting MatchInfo failed. Behaviour response: " + errorBody + " You need to manually POP your queue");
		}
		var matchmakingResponse = request.BattleParameters;
		var queueKey = matchmakingResponse.BattleModeKey;
		var isCustomGame = queueKey.IsCustomGame;
		string mapFileName;
		GameModeType gameModeType;
		// Only a normal queued match uses the fetched match info, when it was fetched; custom games,
		// direct joins and failed fetches take map and mode from the request.
		if (!isCustomGame && !fromDirectJoin && getMatchInfoServiceTask.succeeded)
		{
			var matchInfo = getMatchInfoServiceTask.result;
			var matchInfoGameModeSelection = matchInfo.CurrentSelection;
			mapFileName = matchInfoGameModeSelection.mapName;
			gameModeType = matchInfoGameModeSelection.gameModeType;
		}
		else
		{
			mapFileName = matchmakingResponse.BattleGameName;
			gameModeType = queueKey.type;
		}

		var battleDetails = new BuildModeLaunchRequest(mapFileName, queueKey.IsRanked, isCustomGame, gameModeType, LobbyStateSource.GetLobbyState());

		yield return ScreenSwitch.WaitForScreenSwitch(Loading);

		Loading.HideIndicator("[Battle]");

		CommandFactory.Build<FinalizeCommand>().Inject(battleDetails).Execute();
	}

	/// <summary>
	/// Reports a matchmaking state to the server; a failure is only logged and does not stop the
	/// calling routine.
	/// </summary>
	private IEnumerator StateRoutine(MatchmakingStatus status)
	{
		var stateRequest = RequestFactory.Create<StateRequest>();
		stateRequest.Inject(status);
		var stateTask = new TaskService(stateRequest);
		yield return stateTask;
		if (!stateTask.succeeded)
		{
			DialogService.LogError(stateTask.behaviour.exceptionThrown);
		}
	}

	/// <summary>
	/// Two asynchronous steps: fetch the client store, then send the username with the player state
	/// only if that store is supported. The queued argument is not read.
	/// </summary>
	private void SendStatus(bool queued, Display.PlayerState state)
	{
		RequestClientStore(delegate(ClientStore store)
		{
			if (store.IsSupported())
			{
				var statusData = new UserStatusData(Authentication.User.Username, state);
				UserStatusRequest statusRequest = StatusServices.Create<UserStatusRequest, UserStatusData>(statusData);
				statusRequest.SetAnswer(new ServiceAnswer(LogServiceFailure)).Execute();
			}
		});
	}

	private void RequestClientStore(Action<ClientStore> onReceived)
	{
		StatusRequest statusRequest = StatusServices.Create<StatusRequest>();
		statusRequest.SetAnswer(new ServiceAnswer<ClientStore>(onReceived, LogServiceFailure)).Execute();
	}

	private static void LogServiceFailure(ServiceBehaviour behaviour)
	{
		DialogService.LogError(behaviour.exceptionThrown);
	}

	/// <summary>
	/// Used as the failure answer of the MatchFound subscription; it resets the queue and tells the
	/// player matchmaking failed.
	/// </summary>
	private void OnMatchFoundFailed(Exception exception)
	{
		DialogService.LogError(new Exception("[MM] In showing error after matchmaking failure: " + exception));
		ResetQueueState();
		InputHandler.PopCurrentNavigationState(true);
		ErrorDialogueService.ShowDialogue(new ErrorDialogData(Localization.Get("Matchmaking_Failed_Title", true), Localization.Get("Matchmaking_Failed_Text_Server_Almost_There", true)), null);
	}

	/// <summary>
	/// Also clears the busy indicator and queue screen so a failed step in the routine chain leaves
	/// no UI behind.
	/// </summary>
	private void OnServiceFailed(ServiceBehaviour behaviour)
	{
		DialogService.LogError("ServiceBehaviourFailed", behaviour.exceptionThrown.ToString(), behaviour.exceptionThrown.StackTrace, null);
		Busy.Hide();
		QueueScreen.Hide();
		InputHandler.PopCurrentNavigationState(true);
	}

	/// <summary>
	/// The three lobby error handlers set queueFinished before resetting, so OnEventsStopped, if
	/// raised, adds no second dialog. Only a join error also hides the busy indicator.
	/// </summary>
	private void OnJoinError(LobbyError error)
	{
		Busy.Hide();
		queueFinished = true;
		ResetQueueState();
		ShowLobbyError("Matchmaking_Failed_Title", error);
	}

	private void OnAbandoned(LobbyError error)
	{
		queueFinished = true;
		ResetQueueState();
		ShowLobbyError("Matchmaking_Failed_Title", error);
	}

	private void OnKicked(LobbyError error)
	{
		queueFinished = true;
		ResetQueueState();
		ShowLobbyError("Matchmaking_Failed_Text_Server_Almost_There", error);
	}

	/// <summary>
	/// The error enum's name is looked up in the string table and the result is localized.
	/// Accepting the dialog pops the navigation state through EnableInput.
	/// </summary>
	private void ShowLobbyError(string titleKey, LobbyError error)
	{
		ErrorDialogueService.ShowDialogue(new ErrorDialogData(Localization.Get(titleKey, true), Localization.Get(StringTableBase<StringTable>.Instance.GetString(error.ToString()), true), Localization.Get("Dialog_Button_Accept", true), EnableInput), null);
	}

	private void FinishQueue(Action onFinished)
	{
		ResetQueueState();
		if (onFinished != null)
		{
			onFinished();
		}
	}

	/// <summary>
	/// The handler removes itself before ResetQueueState disposes and nulls lobbyEvents, since the
	/// field is dereferenced here.
	/// </summary>
	private void OnEventsStopped()
	{
		lobbyEvents.RemoveStoppedHandler(OnEventsStopped);
		ResetQueueState();
		if (!queueFinished)
		{
			ErrorDialogueService.ShowDialogue(new ErrorDialogData(Localization.Get("Matchmaking_Failed_Title", true), Localization.Get("Matchmaking_Failed_Text_Service_Not_Available", true)), null);
		}
	}

	/// <summary>
	/// Also clears the shared MessageBroker instance state after ending the queue.
	/// </summary>
	private void AbortQueue()
	{
		Busy.Hide();
		queueFinished = true;
		ResetQueueState();
		Utility.Console.LogError("[MM] AbortQueue");
		ErrorDialogueService.ShowDialogue(new ErrorDialogData(Localization.Get("Service_Degraded_Title", true), Localization.Get("Matchmaking_Aborted", true), Localization.Get("Dialog_Button_Accept", true)), null);
		MessageBroker.GetInstance().ClearState();
	}

	/// <summary>
	/// Common queue exit. Outside a battle the Ready state is sent to the server. The lobby bus is
	/// disposed so the next QueueRoutine subscribes afresh. Then the cancelled handlers run and the
	/// Ready player status is sent.
	/// </summary>
	private void ResetQueueState()
	{
		if (!inBattle)
		{
			Svelto.Tasks.TaskRunner.Instance.Run(StateRoutine(MatchmakingStatus.Ready));
		}
		inQueue = false;
		if (lobbyEvents != null)
		{
			lobbyEvents.Dispose();
			lobbyEvents = null;
		}
		if (cancelled != null)
		{
			cancelled();
		}
		SendStatus(inQueue, Display.PlayerState.Ready);
	}

	private int GetEventBusState()
	{
		return (int)Events.GetSelectedBayIndex();
	}

	private LobbyType GetLobbyType()
	{
		return LobbyStateSource.GetLobbyState();
	}

	/// <summary>
	/// An unsupported client store gives a queue index of 1.
	/// </summary>
	public int GetQueueIndex()
	{
		int result;
		if (clientStore.IsSupported())
		{
			result = clientStore.GetQueueIndex();
		}
		else
		{
			result = 1;
		}
		return result;
	}

	private void EnableInput()
	{
		InputHandler.PopCurrentNavigationState(true);
	}
}
