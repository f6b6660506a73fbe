/*
 * Gathers analytics for the local player's match and sends two reports through injected services:
 * one when the framework is ready and one from MatchEndRoutine. OnDependenciesInjected registers
 * the handlers, caches the client settings summaries and hands ReportGameStateRoutine to
 * GameModeService's start routines. OnLobbyJoined builds _matchRecord for the local player, and
 * StartupRoutine polls each frame until that record exists before it chains its service requests.
 * MatchEndRoutine reads state left by the other handlers: the start time, damage total, tier
 * index, multiplayer flag and summaries. The quit handler starts MatchEndRoutine once and reports
 * completion through its return value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Authentication;
using EventSystem.DataStructures;
using Micro.Component;
using Platform;
using Services.Web;
using Services.Web.BackEnd.Inventory;
using Services.Web.BackEnd.Server;
using Services.Web.BackEnd.Stats;
using Services.Web.Energon;
using Services.Web.Generic;
using Services.Web.Photon;
using Simulation;
using Simulation.Hardware.Weapons;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;

/// <summary>
/// Holds per-match state shared by the handlers and routines; none of it is reset after a report,
/// so one instance covers one match.
/// </summary>
internal sealed class MatchSessionController : IInitialize, IWaitForFrameworkDestruction
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IFrameworkLifecycle _frameworkLifecycle;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IServiceRequestFactory _serviceRequestFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private FrameworkEventBus _frameworkEventBus;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private BattleInfoService _battleInfoService;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private GameModeService _gameModeService;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PlayerSession _playerSession;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ColliderSet _colliderSet;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IPlayerIdentityMap _playerIdentityMap;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private BattleStatsPresenter _battleStatsPresenter;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ConfigData _configData;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EnvironmentSet _environmentSet;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IDamageReporter _damageReporter;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IPauseGate _pauseGate;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IServiceHub _serviceHub;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EventQueue _eventQueue;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IStatEvents _statEvents;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ITutorialController _tutorialController;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IAnalyticsSender _analyticsSender;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ILoadingIndicator _loadingIndicator;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IPlayerDirectory _playerDirectory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private AnswerServices _answerServices;

	/// <summary>
	/// Set only by QuitRoutine after its report finishes; OnQuitRequested returns it.
	/// </summary>
	private bool _quitReportCompleted;

	/// <summary>
	/// Guards OnQuitRequested so the quit report routine is started at most once.
	/// </summary>
	private bool _quitReportStarted;

	/// <summary>
	/// MinValue means StartupRoutine has not stamped a start yet; MatchEndRoutine then reports a
	/// duration of zero.
	/// </summary>
	private DateTime _matchStartTime = DateTime.MinValue;

	/// <summary>
	/// -1 until OnLobbyJoined sees the local player; OnDamageReported compares incoming player ids
	/// against it.
	/// </summary>
	private int _localPlayerId = -1;

	private string _localUsername = string.Empty;

	/// <summary>
	/// Running total of damage taken by the local player, kept as a positive number.
	/// </summary>
	private int _damageTaken;

	private bool _gameDone;

	private string _controlSettingsSummary;

	private string _clientConfigSummary;

	/// <summary>
	/// Zero-based tier found by StartupRoutine; both reports send it plus one, and the ranking
	/// request sends it as is. It stays 0 if the stats chain does not reach the tier step.
	/// </summary>
	private uint _tierIndex;

	/// <summary>
	/// Set by StartupRoutine; until then it is false, so MatchEndRoutine skips the ranking request.
	/// </summary>
	private bool _isMultiplayer;

	/// <summary>
	/// Null until OnLobbyJoined runs for the local player; StartupRoutine waits on it and
	/// MatchEndRoutine aborts without it.
	/// </summary>
	private MatchRecord _matchRecord;

	/// <summary>
	/// The container sets these [Inject] properties; the methods below read the backing fields
	/// through them.
	/// </summary>
	[Svelto.IoC.Inject]
	private IFrameworkLifecycle FrameworkLifecycle
	{
		get
		{
			return _frameworkLifecycle;
		}
		set
		{
			_frameworkLifecycle = value;
		}
	}

	[Svelto.IoC.Inject]
	private IServiceRequestFactory ServiceRequestFactory
	{
		get
		{
			return _serviceRequestFactory;
		}
		set
		{
			_serviceRequestFactory = value;
		}
	}

	[Svelto.IoC.Inject]
	private FrameworkEventBus FrameworkEventBus
	{
		get
		{
			return _frameworkEventBus;
		}
		set
		{
			_frameworkEventBus = value;
		}
	}

	[Svelto.IoC.Inject]
	private BattleInfoService BattleInfoService
	{
		get
		{
			return _battleInfoService;
		}
		set
		{
			_battleInfoService = value;
		}
	}

	[Svelto.IoC.Inject]
	private GameModeService GameModeService
	{
		get
		{
			return _gameModeService;
		}
		set
		{
			_gameModeService = value;
		}
	}

	[Svelto.IoC.Inject]
	private PlayerSession PlayerSession
	{
		get
		{
			return _playerSession;
		}
		set
		{
			_playerSession = value;
		}
	}

	[Svelto.IoC.Inject]
	private ColliderSet ColliderSet
	{
		get
		{
			return _colliderSet;
		}
		set
		{
			_colliderSet = value;
		}
	}

	[Svelto.IoC.Inject]
	private IPlayerIdentityMap PlayerIdentityMap
	{
		get
		{
			return _playerIdentityMap;
		}
		set
		{
			_playerIdentityMap = value;
		}
	}

	[Svelto.IoC.Inject]
	private BattleStatsPresenter BattleStatsPresenter
	{
		get
		{
			return _battleStatsPresenter;
		}
		set
		{
			_battleStatsPresenter = value;
		}
	}

	[Svelto.IoC.Inject]
	private ConfigData ConfigData
	{
		get
		{
			return _configData;
		}
		set
		{
			_configData = value;
		}
	}

	[Svelto.IoC.Inject]
	private EnvironmentSet EnvironmentSet
	{
		get
		{
			return _environmentSet;
		}
		set
		{
			_environmentSet = value;
		}
	}

	[Svelto.IoC.Inject]
	private IDamageReporter DamageReporter
	{
		get
		{
			return _damageReporter;
		}
		set
		{
			_damageReporter = value;
		}
	}

	[Svelto.IoC.Inject]
	private IPauseGate PauseGate
	{
		get
		{
			return _pauseGate;
		}
		set
		{
			_pauseGate = value;
		}
	}

	[Svelto.IoC.Inject]
	private IServiceHub ServiceHub
	{
		get
		{
			return _serviceHub;
		}
		set
		{
			_serviceHub = value;
		}
	}

	[Svelto.IoC.Inject]
	private EventQueue EventQueue
	{
		get
		{
			return _eventQueue;
		}
		set
		{
			_eventQueue = value;
		}
	}

	[Svelto.IoC.Inject]
	private IStatEvents StatEvents
	{
		get
		{
			return _statEvents;
		}
		set
		{
			_statEvents = value;
		}
	}

	[Svelto.IoC.Inject]
	private ITutorialController TutorialController
	{
		get
		{
			return _tutorialController;
		}
		set
		{
			_tutorialController = value;
		}
	}

	[Svelto.IoC.Inject]
	private IAnalyticsSender AnalyticsSender
	{
		get
		{
			return _analyticsSender;
		}
		set
		{
			_analyticsSender = value;
		}
	}

	[Svelto.IoC.Inject]
	private ILoadingIndicator LoadingIndicator
	{
		get
		{
			return _loadingIndicator;
		}
		set
		{
			_loadingIndicator = value;
		}
	}

	[Svelto.IoC.Inject]
	private IPlayerDirectory PlayerDirectory
	{
		get
		{
			return _playerDirectory;
		}
		set
		{
			_playerDirectory = value;
		}
	}

	[Svelto.IoC.Inject]
	private AnswerServices AnswerServices
	{
		get
		{
			return _answerServices;
		}
		set
		{
			_answerServices = value;
		}
	}

	public MatchSessionController()
		: base()
	{
	}

	/// <summary>
	/// Wires five handlers, then queues the end-of-match report routine and caches the settings
	/// summaries; StoreClientSettings reads the lobby type at this moment.
	/// </summary>
	public void OnDependenciesInjected()
	{
		FrameworkLifecycle.AddFrameworkReadyListener(OnFrameworkReady);
		FrameworkEventBus.RegisterToGameDoneChange(OnGameDoneChanged);
		GameModeService.GetStartRoutines().Add(ReportGameStateRoutine());
		EventQueue.AddLobbyJoinedListener(OnLobbyJoined);
		DamageReporter.RegisterDamageListener(OnDamageReported);
		PauseGate.SetQuitRequestHandler(OnQuitRequested);
		StoreClientSettings();
	}

	/// <summary>
	/// Removes the five handlers registered in OnDependenciesInjected so the framework stops
	/// calling into this instance.
	/// </summary>
	public void OnFrameworkDestroyed()
	{
		FrameworkLifecycle.RemoveFrameworkReadyListener(OnFrameworkReady);
		FrameworkEventBus.UnregisterFromGameDoneChange(OnGameDoneChanged);
		EventQueue.RemoveLobbyJoinedListener(OnLobbyJoined);
		DamageReporter.UnregisterDamageListener(OnDamageReported);
		PauseGate.ClearQuitRequestHandler(OnQuitRequested);
	}

	private void OnFrameworkReady()
	{
		// Runs the startup report as a coroutine so it can wait on service tasks and on
		// _matchRecord without blocking.
		TaskRunner.Instance.Run(new Func<IEnumerator>(StartupRoutine));
	}

	private void OnGameDoneChanged(bool gameDone)
	{
		_gameDone = gameDone;
	}

	/// <summary>
	/// Only the local player's join builds the match record; other players' joins are ignored.
	/// </summary>
	private void OnLobbyJoined(LobbyJoinedArgs args)
	{
		if (args.isLocalPlayer)
		{
			_localPlayerId = args.playerId;
			_localUsername = User.Username;
			Dictionary<string, FriendRecord> dictionary = PlayerSession.GetFriendsByName();
			// The local username must be a key in the friends map; the indexer throws if it is
			// absent.
			FriendRecord item = dictionary[_localUsername];
			IAbiServiceRequest payload = ServiceRequestFactory.Create<IAbiServiceRequest>();
			TaskService<MovementStatsAnswer> task = new TaskService<MovementStatsAnswer>(payload);
			// Each task's result is read right after Execute returns and fed into the snapshot
			// below.
			task.Execute();
			int targetId = EnvironmentSet.GetMachineId(TargetType.Player, _localPlayerId);
			ConfigData.GetMachineMap(TargetType.Player, targetId);
			LoadoutRequest payload2 = ServiceRequestFactory.Create<LoadoutRequest>();
			TaskService<AltimeterSource> task2 = new TaskService<AltimeterSource>(payload2);
			task2.Execute();
			ConfigRequest payload3 = ServiceRequestFactory.Create<ConfigRequest>();
			TaskService<ConfigResult> task3 = payload3.AsTask();
			task3.Execute();
			MatchSnapshot snapshot = new MatchSnapshot(task.result, task2.result, task3.result.configValue);
			// Assigning _matchRecord is what lets StartupRoutine leave its wait loop.
			_matchRecord = snapshot.CreateMatchRecord(args.slot.map, item.RobotName, item.RobotId);
			_matchRecord.cubeCount = item.RobotCubeCount;
		}
	}

	/// <summary>
	/// The iterator body runs on its first MoveNext, so _gameDone and the battle result are read
	/// when the routine is run, not when it is queued.
	/// </summary>
	private IEnumerator ReportGameStateRoutine()
	{
		yield return MatchEndRoutine(_gameDone, BattleInfoService.GetResult());
	}

	/// <summary>
	/// Updates per-user counters in PlayerPrefs and sends them. Missing keys read as 0, so the
	/// first launch gets launchCount 1 and a session time equal to the current realtime.
	/// </summary>
	private IEnumerator PlayerAnalyticsRoutine()
	{
		// Writes the current realtime under one key before reading the two other time keys; this
		// key is deleted only after a successful send.
		PlayerPrefs.SetFloat(StringLookup.iiz(115394450) + User.Username, Time.realtimeSinceStartup);
		float lastStartTime = PlayerPrefs.GetFloat(StringLookup.iiz(115394629) + User.Username);
		float storedStartTime = PlayerPrefs.GetFloat(StringLookup.iiz(115394595) + User.Username);
		// Example: stored 100, now 50 and last start 30 give 100 + 50 - 30 = 120 seconds.
		float sessionSeconds = storedStartTime + Time.realtimeSinceStartup - lastStartTime;
		// The count is incremented and written back before the send, so it grows even when the
		// request fails.
		int launchCount = PlayerPrefs.GetInt(StringLookup.iiz(115394663) + User.Username) + 1;
		PlayerPrefs.SetInt(StringLookup.iiz(115394663) + User.Username, launchCount);
		int previousLaunchCount = PlayerPrefs.GetInt(StringLookup.iiz(115394440) + User.Username);
		PlayerAnalyticsGlobalParametersData analyticsParameters = new PlayerAnalyticsGlobalParametersData((double)sessionSeconds, previousLaunchCount, launchCount);
		TaskService analyticsTask = ServiceRequestFactory.Create<AnalyticsRequest, PlayerAnalyticsGlobalParametersData>(analyticsParameters).AsTask();
		yield return analyticsTask;
		if (analyticsTask.succeeded)
		{
			PlayerPrefs.DeleteKey(StringLookup.iiz(115394450) + User.Username);
		}
		else
		{
			Utility.Console.LogError(StringLookup.iiz(115394482));
		}
	}

	/// <summary>
	/// Sends the start report. Failures in the game mode request, the items request, the item set
	/// request or the rank request stop the routine with no report sent; a failed stats request
	/// only sets a flag.
	/// </summary>
	private IEnumerator StartupRoutine()
	{
		if (GameModeService.GetGameModeType() != GameModeType.TestMode)
		{
			yield return PlayerAnalyticsRoutine();
		}
		// Stamped here, not at lobby join, so match duration counts from this point.
		_matchStartTime = DateTime.UtcNow;
		int cubeCount = ColliderSet.GetLockedAssignment();
		// Taken before the wait so the human count reflects the roster at this point.
		Dictionary<string, FriendRecord> playerRosterSnapshot = PlayerSession.GetFriendsByName();
		// Polls once per frame until OnLobbyJoined for the local player has built the record.
		while (_matchRecord == null)
		{
			yield return null;
		}
		TaskService<GameModeResult> profileTask = ServiceHub.Create<GameModeRequest2>().AsTask();
		yield return profileTask;
		if (!profileTask.succeeded)
		{
			Utility.Console.LogError(StringLookup.iiz(115416629) + profileTask.behaviour.exceptionThrown);
			yield break;
		}
		IBkvServiceRequest profileRequest = ServiceHub.Create<IBkvServiceRequest>();
		TaskService<GameStartResult> profileResultTask = profileRequest.AsTask();
		yield return profileResultTask;
		GameStartResult profileResult = profileResultTask.result;
		LobbyType lobbyType = GameModeService.GetLobbyType();
		GameModeResult gameModeResult = profileTask.result;
		string mapVisibilityName;
		bool isRanked;
		// Custom games take auto-heal from the health settings request; other lobbies take it from
		// the brawl flag. The value lands in isRanked, which feeds only autoHealEnabled.
		if (lobbyType == LobbyType.CustomGame)
		{
			HealthSettingsRequest healthSettingsRequest = ServiceRequestFactory.Create<HealthSettingsRequest>();
			TaskService<AutoRegenHealthSettingsData> healthSettingsTask = healthSettingsRequest.AsTask();
			yield return healthSettingsTask;
			mapVisibilityName = ((MapVisibility)CustomGameMapVisibility.rawValue).ToString();
			isRanked = healthSettingsTask.result.enableAutoHeal;
		}
		else
		{
			mapVisibilityName = MatchReportSummaries.GetMapVisibilityName(lobbyType, profileResult);
			isRanked = gameModeResult.IsBrawlBattle;
		}
		MatchReportData reportData = new MatchReportData(cubeCount, _matchRecord, FrameworkLifecycle.GetFrameworkReadyTime());
		reportData.gameModeType = gameModeResult.BattleModeKey.type.ToString();
		reportData.isRanked = gameModeResult.BattleModeKey.IsRanked;
		reportData.isCustomGame = gameModeResult.BattleModeKey.IsCustomGame;
		reportData.extraInfo = gameModeResult.BattleExtraInfo;
		reportData.gameName = gameModeResult.BattleGameName;
		reportData.mapVisibility = mapVisibilityName;
		reportData.autoHealEnabled = isRanked;
		uint humanPlayerCount = 0u;
		// Everything but Campaign and SinglePlayerTDM counts as multiplayer; this flag also gates
		// the loading times here and the ranking request in MatchEndRoutine.
		_isMultiplayer = gameModeResult.BattleModeKey.type != GameModeType.Campaign && gameModeResult.BattleModeKey.type != GameModeType.SinglePlayerTDM;
		// Human players are counted only in multiplayer; otherwise the report sends 0.
		if (_isMultiplayer)
		{
			foreach (KeyValuePair<string, FriendRecord> entry in playerRosterSnapshot)
			{
				if (entry.Value.IsHuman)
				{
					humanPlayerCount++;
				}
			}
		}
		reportData.humanPlayerCount = humanPlayerCount;
		TaskService<PlayerStatsResult> playerStatsTask = ServiceRequestFactory.Create<PlayerStatsRequest>().AsTask();
		yield return playerStatsTask;
		if (!playerStatsTask.succeeded)
		{
			reportData.statsRequestFailed = true;
		}
		else
		{
			PlayerStatsResult playerStatsResult = playerStatsTask.result;
			string username = User.Username;
			BaseSlot playerDirectoryEntry = PlayerDirectory.GetSlotByPlayerName(username);
			// The local player's slot must exist in the directory; its block list feeds both cube
			// helpers.
			FasterList<BlockData> cubeEntries = playerDirectoryEntry.map.GetAllBlocks();
			reportData.displaySettingsSummary = _controlSettingsSummary;
			reportData.clientConfigSummary = _clientConfigSummary;
			reportData.playerRank = playerStatsResult.rank;
			reportData.hasStatsCount = playerStatsResult.count != 0u;
			reportData.controlType = playerStatsResult.controlSettings.controlType.ToString();
			reportData.verticalStrafing = playerStatsResult.controlSettings.verticalStrafing;
			// Each helper consumes the enumerator it is given, so a new one is taken from the list
			// for each call.
			reportData.cosmeticCubeCount = CountCubesOfCategory(cubeEntries.GetEnumerator(), CubeCategory.Cosmetic);
			reportData.statsRequestFailed = false;
			reportData.itemCategories = playerDirectoryEntry.blockMap.GetItemCategories();
			reportData.movementCategories = GetMovementCategories(cubeEntries.GetEnumerator());
			ItemsRequest itemsRequest = ServiceRequestFactory.Create<ItemsRequest>();
			itemsRequest.Inject(User.Username);
			TaskService<VersionNumber> itemsTask = new TaskService<VersionNumber>(itemsRequest);
			yield return itemsTask;
			uint itemSetId = 0u;
			if (!itemsTask.succeeded)
			{
				Utility.Console.LogError(StringLookup.iiz(115414472));
				yield break;
			}
			itemSetId = (uint)itemsTask.result.Major;
			ItemSetResult itemSetResult = null;
			TaskService<ItemSetResult> itemSetTask = ServiceRequestFactory.Create<ItemSetRequest>().AsTask();
			yield return itemSetTask;
			if (!itemSetTask.succeeded)
			{
				Utility.Console.LogError(StringLookup.iiz(115414277));
				yield break;
			}
			itemSetResult = itemSetTask.result;
			RankRequest rankRequest = ServiceRequestFactory.Create<RankRequest>();
			TaskService<ItemStats> rankTask = rankRequest.AsTask();
			yield return rankTask;
			if (!rankTask.succeeded)
			{
				Utility.Console.LogError(StringLookup.iiz(115414338));
				yield break;
			}
			ItemStats rankResult = rankTask.result;
			// Example: rank 12 against a capacity of 10 gives true.
			bool isAboveRank = playerStatsResult.rank > rankResult.capacity;
			_tierIndex = LevelTextHelper.FindSegmentIndex(itemSetId, isAboveRank, itemSetResult);
			// Converts the zero-based index to the one-based tier sent in the report, so index 0
			// becomes tier 1.
			reportData.tierNumber = _tierIndex + 1u;
		}
		if (_isMultiplayer)
		{
			reportData.queueTime = MatchLoadingTimes.queueTime;
			// The cast truncates, so a 12.7-second load is reported as 12.
			reportData.loadingSeconds = (int)(MatchLoadingTimes.loadingEndTime - MatchLoadingTimes.loadingStartTime);
		}
		else
		{
			reportData.loadingSeconds = 0;
		}
		// Measured from the end of loading even in single player, where loadingSeconds is forced
		// to 0.
		reportData.secondsSinceLoaded = (int)(Time.realtimeSinceStartup - MatchLoadingTimes.loadingEndTime);
		MatchReportSender reportSender = AnalyticsSender.Create<MatchReportSender, MatchReportData>(reportData);
		TaskService reportTask = new TaskService(reportSender);
		yield return reportTask;
		if (!reportTask.succeeded)
		{
			Utility.Console.LogError(StringLookup.iiz(115414173) + reportTask.behaviour.errorBody);
		}
	}

	/// <summary>
	/// Builds and sends the end-of-match stats report. The loading indicator is shown first, and
	/// each exit, early or final, hides it again.
	/// </summary>
	private IEnumerator MatchEndRoutine(bool didQuit, GameStateResult gameStateResult)
	{
		LoadingIndicator.ShowIndicator(StringLookup.iiz(115391090), false);
		// Example: a start stamped 75.4 seconds ago rounds to 75 in the report below.
		TimeSpan matchDuration = (_matchStartTime == DateTime.MinValue) ? TimeSpan.Zero : (DateTime.UtcNow - _matchStartTime);
		// The flag only selects which of two result names is sent; ReportGameStateRoutine passes
		// _gameDone and QuitRoutine passes false.
		string matchResultName = didQuit ? StringLookup.iiz(115414723) : StringLookup.iiz(115414741);
		int targetCount = ColliderSet.GetLockedAssignment();
		ReadOnlyCollection<int> targetIds = ColliderSet.GetGroupReadOnly(TargetType.Player, targetCount);
		TaskService<GameModeResult> gameModeTask = ServiceHub.Create<GameModeRequest2>().AsTask();
		yield return gameModeTask;
		if (!gameModeTask.succeeded)
		{
			Utility.Console.LogError(StringLookup.iiz(115416629) + gameModeTask.behaviour.exceptionThrown);
			LoadingIndicator.HideIndicator(StringLookup.iiz(115391090));
			yield break;
		}
		GameModeResult gameModeResultData = gameModeTask.result;
		IBkvServiceRequest profileRequestData = ServiceHub.Create<IBkvServiceRequest>();
		TaskService<GameStartResult> profileTaskResult = profileRequestData.AsTask();
		yield return profileTaskResult;
		GameStartResult profileData = profileTaskResult.result;
		LobbyType lobbyTypeValue = GameModeService.GetLobbyType();
		string mapName;
		bool autoHealEnabled;
		if (lobbyTypeValue == LobbyType.CustomGame)
		{
			HealthSettingsRequest healthRequestData = ServiceRequestFactory.Create<HealthSettingsRequest>();
			TaskService<AutoRegenHealthSettingsData> healthTask = healthRequestData.AsTask();
			yield return healthTask;
			mapName = ((MapVisibility)CustomGameMapVisibility.rawValue).ToString();
			autoHealEnabled = healthTask.result.enableAutoHeal;
		}
		else
		{
			mapName = MatchReportSummaries.GetMapVisibilityName(lobbyTypeValue, profileData);
			autoHealEnabled = gameModeResultData.IsBrawlBattle;
		}
		// Checked after the requests above because the report needs the robot fields from the
		// record; without it nothing is sent.
		if (_matchRecord == null)
		{
			LoadingIndicator.HideIndicator(StringLookup.iiz(115391090));
			yield break;
		}
		// The last argument is game time since GameModeService's start time; Convert.ToInt32
		// rounds the float to the nearest whole number.
		MatchStatsReport matchReport = new MatchStatsReport(targetCount, (int)Math.Round(matchDuration.TotalSeconds), matchResultName, gameStateResult.ToString(), _matchRecord.robotTitle, _matchRecord.robotId, Convert.ToInt32(Time.time - GameModeService.GetStartTime()));
		matchReport.damageTaken = _damageTaken;
		matchReport.cubeCount = _matchRecord.cubeCount;
		matchReport.blockCount = _matchRecord.blockCount;
		matchReport.tierNumber = _tierIndex + 1u;
		matchReport.gameModeType = gameModeResultData.BattleModeKey.type.ToString();
		matchReport.isRanked = gameModeResultData.BattleModeKey.IsRanked;
		matchReport.isCustomGame = gameModeResultData.BattleModeKey.IsCustomGame;
		matchReport.extraInfo = gameModeResultData.BattleExtraInfo;
		matchReport.gameName = gameModeResultData.BattleGameName;
		matchReport.controlSettingsSummary = _controlSettingsSummary;
		matchReport.clientConfigSummary = _clientConfigSummary;
		matchReport.gameEndReason = BattleInfoService.GetEndReason().ToString();
		matchReport.gameStateResult = gameStateResult;
		matchReport.mapName = mapName;
		matchReport.autoHealEnabled = autoHealEnabled;
		// Per-player stats are gathered only when the result is not the enum's default value;
		// otherwise the report carries no stats dictionary.
		if (gameStateResult != default(GameStateResult))
		{
			Dictionary<string, uint> statsByKey = new Dictionary<string, uint>();
			if (StatEvents.GetStats() != null)
			{
				foreach (KeyValuePair<int, int> entry in StatEvents.GetStats())
				{
					if (ColliderSet.IsLockTarget(entry.Key))
					{
						// Both branches use a fixed key, so entries landing in the same branch
						// are added together under that key.
						uint currentValue;
						statsByKey.TryGetValue(StringLookup.iiz(115414760), out currentValue);
						statsByKey[StringLookup.iiz(115414760)] = currentValue + (uint)entry.Value;
					}
					else
					{
						uint currentValue;
						statsByKey.TryGetValue(StringLookup.iiz(115414773), out currentValue);
						statsByKey[StringLookup.iiz(115414773)] = currentValue + (uint)entry.Value;
					}
				}
			}
			// Rows are matched through player names; ids with no name or no row in the presenter
			// add nothing.
			for (int index = 0; index < targetIds.Count; index++)
			{
				string playerName = PlayerIdentityMap.FindPlayerName(targetIds[index]);
				PlayerRow playerRow = BattleStatsPresenter.FindPlayerByName(playerName);
				if (playerRow != null)
				{
					Dictionary<InGameStatId, uint> stats = playerRow.Stats;
					// In the default game mode the count comes from capture points and is
					// overwritten for every row found. Other modes add up kills over all rows, and
					// a row with no Kill entry adds nothing.
					if (GameModeService.GetGameModeType() == default(GameModeType))
					{
						matchReport.teamScore = Convert.ToUInt32(ColliderSet.CountInGroup(TargetType.CapturePoint, targetCount));
					}
					else if (stats.ContainsKey(InGameStatId.Kill))
					{
						matchReport.teamScore += stats[InGameStatId.Kill];
					}
					// Only the local player's row fills the per-stat keys; Add throws if a key is
					// already present, so this relies on one matching row.
					if (playerName == _localUsername)
					{
						// Uses Score when present, otherwise Points, which must then exist.
						uint score = stats.ContainsKey(InGameStatId.Score) ? stats[InGameStatId.Score] : stats[InGameStatId.Points];
						statsByKey.Add(StringLookup.iiz(115452816), score);
						if (stats.ContainsKey(InGameStatId.Kill))
						{
							statsByKey.Add(StringLookup.iiz(115453122), stats[InGameStatId.Kill]);
						}
						if (stats.ContainsKey(InGameStatId.RobotDestroyed))
						{
							statsByKey.Add(StringLookup.iiz(115453181), stats[InGameStatId.RobotDestroyed]);
						}
						if (stats.ContainsKey(InGameStatId.KillAssist))
						{
							statsByKey.Add(StringLookup.iiz(115452946), stats[InGameStatId.KillAssist]);
						}
						if (stats.ContainsKey(InGameStatId.DestroyedCubes))
						{
							statsByKey.Add(StringLookup.iiz(115453031), stats[InGameStatId.DestroyedCubes]);
						}
						if (stats.ContainsKey(InGameStatId.HealCubes))
						{
							statsByKey.Add(StringLookup.iiz(115453000), stats[InGameStatId.HealCubes]);
						}
						if (stats.ContainsKey(InGameStatId.CurrentKillStreak))
						{
							statsByKey.Add(StringLookup.iiz(115414531), stats[InGameStatId.CurrentKillStreak]);
						}
						if (stats.ContainsKey(InGameStatId.BestKillStreak))
						{
							statsByKey.Add(StringLookup.iiz(115414560), stats[InGameStatId.BestKillStreak]);
						}
						if (stats.ContainsKey(InGameStatId.BattleArenaObjectives))
						{
							statsByKey.Add(StringLookup.iiz(115414602), stats[InGameStatId.BattleArenaObjectives]);
						}
					}
				}
			}
			// In multiplayer a failed ranking request abandons the whole report, not just the
			// ranking field.
			if (_isMultiplayer)
			{
				TaskService<double> rankingTask = AnswerServices.Create<RankingRequest, int>((int)_tierIndex).AsTask();
				yield return rankingTask;
				if (!rankingTask.succeeded)
				{
					Utility.Console.LogError(StringLookup.iiz(115414610) + rankingTask.behaviour.exceptionThrown);
					LoadingIndicator.HideIndicator(StringLookup.iiz(115391090));
					yield break;
				}
				matchReport.ranking = rankingTask.result;
			}
			matchReport.stats = statsByKey;
		}
		StatsSendRequest reportRequest = AnalyticsSender.Create<StatsSendRequest, MatchStatsReport>(matchReport);
		TaskService reportTaskValue = new TaskService(reportRequest);
		yield return reportTaskValue;
		if (!reportTaskValue.succeeded)
		{
			Utility.Console.LogError(StringLookup.iiz(115414447) + reportTaskValue.behaviour.errorBody);
		}
		LoadingIndicator.HideIndicator(StringLookup.iiz(115391090));
	}

	/// <summary>
	/// Counts blocks whose persistent data has the given category; an empty enumerator gives 0. The
	/// enumerator is not reset and ends exhausted.
	/// </summary>
	private int CountCubesOfCategory(IEnumerator<BlockData> inventory, CubeCategory category)
	{
		int num = 0;
		IEnumerator<BlockData> enumerator = inventory;
		while (enumerator.MoveNext())
		{
			PersistentCubeData persistentCubeData = enumerator.Current.GetPersistentCubeData();
			if (persistentCubeData.category == category)
			{
				num++;
			}
		}
		return num;
	}

	/// <summary>
	/// Collects the distinct item categories of movement blocks in first-seen order; Contains scans
	/// the list, so cost grows with blocks times categories.
	/// </summary>
	private FasterList<ItemCategory> GetMovementCategories(IEnumerator<BlockData> inventory)
	{
		FasterList<ItemCategory> fasterList = new FasterList<ItemCategory>();
		IEnumerator<BlockData> enumerator = inventory;
		while (enumerator.MoveNext())
		{
			PersistentCubeData persistentCubeData = enumerator.Current.GetPersistentCubeData();
			if (persistentCubeData.itemType == ItemType.Movement && !fasterList.Contains(persistentCubeData.itemDescriptor.itemCategory))
			{
				fasterList.Add(persistentCubeData.itemDescriptor.itemCategory);
			}
		}
		return fasterList;
	}

	/// <summary>
	/// Caches the screen summary and a lobby-name-plus-tutorial summary for both reports and stores
	/// them per user in PlayerPrefs.
	/// </summary>
	private void StoreClientSettings()
	{
		_controlSettingsSummary = MatchReportSummaries.GetScreenSummary();
		string text = MatchReportSummaries.GetLobbyTypeName(GameModeService.GetLobbyType());
		_clientConfigSummary = text + MatchReportSummaries.GetTutorialSummary(TutorialController);
		PlayerPrefs.SetString(StringLookup.iiz(115369170) + User.Username, _clientConfigSummary);
		PlayerPrefs.SetString(StringLookup.iiz(115368960) + User.Username, _controlSettingsSummary);
	}

	/// <summary>
	/// Only negative amounts for the local player count as damage taken; an amount of -25 adds 25
	/// to the total.
	/// </summary>
	private void OnDamageReported(IDamageReporter.DamageInfo damage)
	{
		if (damage.amount < 0 && _localPlayerId == damage.playerId)
		{
			_damageTaken += -damage.amount;
		}
	}

	/// <summary>
	/// Returns false until the quit report has finished, so the caller keeps asking; the first call
	/// starts the routine and once it completes every call returns true.
	/// </summary>
	private bool OnQuitRequested()
	{
		if (!_quitReportStarted)
		{
			_quitReportStarted = true;
			TaskRunner.Instance.Run(new Func<IEnumerator>(QuitRoutine));
		}
		return _quitReportCompleted;
	}

	private IEnumerator QuitRoutine()
	{
		// Sends the end report with the Quit result; the completion flag is set after the routine
		// ends, including when it stopped early.
		yield return MatchEndRoutine(false, GameStateResult.Quit);
		_quitReportCompleted = true;
	}
}
