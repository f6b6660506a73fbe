/*
 * Presenter for the custom game settings screen: it turns widget messages from the bound
 * CustomGameScreen into server requests and pushes server state back into that screen. Tick-box,
 * slider and choice messages each start an AdjustConfig coroutine on the shared TaskRunner, and
 * every AdjustConfig ends by calling GetCurrentSettings, which reloads the settings data source
 * and then broadcasts RefreshData to the view. Inventory, shop and leaderboard replies arrive
 * through the event bus built during injection, while game-mode and robot-info observers drive
 * option visibility and reloads. Injection must finish before BindScreen, because BindScreen
 * passes the data source created in OnDependenciesInjected to the option builder, and every method
 * that touches mGUI relies on BindScreen having run first.
 */
using System;
using System.Collections;
using Mothership;
using Robocraft.GUI;
using Services.Web;
using Svelto.Command;
using Svelto.IoC;
using Svelto.Observer;
using Svelto.ServiceLayer;
using UnityEngine;
using Utility;

internal sealed class CustomGameScreenPresenter : IScreenState, Svelto.IoC.IInitialize, Svelto.Context.IWaitForFrameworkDestruction, Svelto.ES.Legacy.IComponent
{
	[Inject]
	private IInputService mGui3DActivation { get; set; }

	[Inject]
	private ICommandFactory mCommandFactory { get; set; }

	[Inject]
	private ILoadingIndicator mLoadingIndicator { get; set; }

	[Inject]
	private IServiceRequestFactory mServiceRequestFactory { get; set; }

	[Inject]
	private IEventBusFactory mEventBusProvider { get; set; }

	[Inject]
	private EventObservable2 mRobotInfoDispatcher { get; set; }

	[Inject]
	private GameModeCommandDispatcher mGameModeDispatcher { get; set; }

	[Inject]
	private GameModeChangedObserver mModeChangedObserver { get; set; }

	[Inject]
	private RobotInfoObserver mRobotInfoObserver { get; set; }

	[Inject]
	private CustomGameOptionComponentsBuilder mGUIManager { get; set; }

	/// <summary>
	/// Settings data source created once in OnDependenciesInjected; BindScreen builds the option
	/// widgets from it, and GetCurrentSettings and the slider conversions read from it.
	/// </summary>
	private CustomGameSettingsDataSource mSettingsGUI;

	/// <summary>
	/// Screen set by BindScreen; it is null until then, and most handlers dereference it without
	/// checking.
	/// </summary>
	private CustomGameScreen mGUI;

	/// <summary>
	/// Bus built once by InitCallsFromCore; its three subscriptions stay registered for the
	/// presenter's lifetime.
	/// </summary>
	private IEventBus mEventBus;

	/// <summary>
	/// The event bus is subscribed before the data source exists, so a bus reply that arrives
	/// before the assignment on the next line would find mSettingsGUI still null.
	/// </summary>
	public void OnDependenciesInjected()
	{
		this.InitCallsFromCore();
		this.mSettingsGUI = new CustomGameSettingsDataSource(this.mServiceRequestFactory);
		this.mRobotInfoObserver.AddAction(new ObserverAction<RobotInfoEvent>(this.OnRobotInfoUpdated));
		this.mModeChangedObserver.AddAction(new ObserverAction<GameModeType>(this.OnGameModeChanged));
	}

	/// <summary>
	/// Removal works with fresh delegate instances because C# delegates compare equal when they
	/// share the same target and method.
	/// </summary>
	public void OnFrameworkDestroyed()
	{
		this.mRobotInfoObserver.RemoveAction(new ObserverAction<RobotInfoEvent>(this.OnRobotInfoUpdated));
		this.mModeChangedObserver.RemoveAction(new ObserverAction<GameModeType>(this.OnGameModeChanged));
	}

	public bool IsHudVisible()
	{
		return false;
	}

	public GuiScreens GetCurrentScreen()
	{
		return GuiScreens.CustomGameScreen;
	}

	public TopBarStyle GetTopBarStyle()
	{
		return TopBarStyle.FullScreenInterface;
	}

	public ShortCutMode GetShortcutMode()
	{
		return ShortCutMode.OnlyGUINoSwitching;
	}

	public BattleEndState GetActiveCuq()
	{
		return default(BattleEndState);
	}

	public bool IsOverlayVisible()
	{
		return true;
	}

	public bool IsMenuOpen()
	{
		return false;
	}

	public bool IsLoading()
	{
		return true;
	}

	public void SetInteractive(bool value)
	{
	}

	/// <summary>
	/// The screen counts as blocked exactly while the custom game GUI reports itself active.
	/// </summary>
	public bool IsBlocked()
	{
		return this.mGUI.IsActive();
	}

	/// <summary>
	/// Apart from returning an empty background, this shows the screen and runs Init, so every call
	/// resets and repopulates the widgets and starts new settings, invite and chat requests.
	/// </summary>
	public BackgroundData GetBackground()
	{
		this.mGUI.Show();
		this.Init();
		return default(BackgroundData);
	}

	/// <summary>
	/// Hides the screen as a side effect on every call, and always reports the state as
	/// interactive.
	/// </summary>
	public bool IsInteractive()
	{
		this.mGUI.Hide();
		return true;
	}

	/// <summary>
	/// Originator must be the exact name of a CustomGameSettingsDataSource.OptionEnum member; Enum.Parse throws on any other
	/// string, including null or empty.
	/// </summary>
	internal void HandleGenericMessage(GenericComponentMessage message)
	{
		// The checks are separate ifs, but a message carries only one type, so at most one branch
		// runs.
		Robocraft.GUI.MessageType messageType = message.Message;
		if (messageType == Robocraft.GUI.MessageType.TickBoxSet)
		{
			CustomGameSettingsDataSource.OptionEnum optionEnum = (CustomGameSettingsDataSource.OptionEnum)Enum.Parse(typeof(CustomGameSettingsDataSource.OptionEnum), message.Originator);
			this.FlowOptionChanged(optionEnum, true);
		}
		if (messageType == Robocraft.GUI.MessageType.TickBoxCleared)
		{
			CustomGameSettingsDataSource.OptionEnum optionEnum2 = (CustomGameSettingsDataSource.OptionEnum)Enum.Parse(typeof(CustomGameSettingsDataSource.OptionEnum), message.Originator);
			this.FlowOptionChanged(optionEnum2, false);
		}
		// While dragging, only a preview label is updated and nothing goes to the server: the
		// slider position becomes an option value, the option table formats it as text, and
		// SetData is sent to the widget whose name is the originator plus a fixed suffix.
		if (messageType == Robocraft.GUI.MessageType.SliderValueAdjusting)
		{
			CustomGameSettingsDataSource.OptionEnum optionEnum3 = (CustomGameSettingsDataSource.OptionEnum)Enum.Parse(typeof(CustomGameSettingsDataSource.OptionEnum), message.Originator);
			SliderValueData sliderData = (SliderValueData)message.Data;
			float num = sliderData.UnpackData<float>();
			int num2 = this.mSettingsGUI.SliderPositionToValue(optionEnum3, num);
			string text = CustomGameOptionTable.ConvertValue<string>(optionEnum3, num2);
			ValidationDataContainer message2 = new ValidationDataContainer(text);
			this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.SetData, message.Originator + StringLookup.iiz(115347972), message2);
		}
		// Only a confirmed slider value is sent on, through GameSettingChanged, which maps the
		// option to its table property key.
		if (messageType == Robocraft.GUI.MessageType.SliderValueConfirmed)
		{
			CustomGameSettingsDataSource.OptionEnum optionEnum4 = (CustomGameSettingsDataSource.OptionEnum)Enum.Parse(typeof(CustomGameSettingsDataSource.OptionEnum), message.Originator);
			SliderValueData confirmedData = (SliderValueData)message.Data;
			float param = confirmedData.UnpackData<float>();
			int sValue = this.mSettingsGUI.SliderPositionToValue(optionEnum4, param);
			this.GameSettingChanged(optionEnum4, sValue);
		}
	}

	/// <summary>
	/// GameModeSelected goes through StartCustomGame so that the mode is dispatched locally once
	/// the config change and session refresh finish; map and team size changes only adjust the
	/// config. Each passes the payload as the value and a fixed lookup key as the setting name.
	/// </summary>
	internal void HandleScreenMessage(GameModeChoiceMessage message)
	{
		switch (message.GetMessageType())
		{
		case GameModeChoiceMessage.MessageType.GameModeSelected:
			Svelto.Tasks.TaskRunner.Instance.Run(this.StartCustomGame(message.GetPayload(), StringLookup.iiz(115388710)));
			return;
		case GameModeChoiceMessage.MessageType.MapSelected:
			Svelto.Tasks.TaskRunner.Instance.Run(this.AdjustConfig(message.GetPayload(), StringLookup.iiz(115372714)));
			break;
		case GameModeChoiceMessage.MessageType.TeamSizeSelected:
			Svelto.Tasks.TaskRunner.Instance.Run(this.AdjustConfig(message.GetPayload(), StringLookup.iiz(115372753)));
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Runs the join steps one after another, each waiting on the task before it: set the Battle
	/// Arena custom mode, fetch allowed maps, fetch the session, apply any retrieved mode, then
	/// mark matchmaking Ready. The results of the first two requests are not read here, and the
	/// Ready request is sent whether or not the session lookup succeeded.
	/// </summary>
	internal IEnumerator CreateJoinRoutine()
	{
		this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		ICustomGameModeRequest gameModeRequest = this.mServiceRequestFactory.Create<ICustomGameModeRequest>();
		gameModeRequest.Inject(GameModeType.BattleArena);
		TaskService<int> gameModeTask = new TaskService<int>(gameModeRequest);
		yield return new TaskEnumerable(gameModeTask, delegate()
		{
			this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		}, delegate()
		{
			this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		}).GetEnumerator();

		// Each TaskEnumerable gets two delegates that show and hide the same loading indicator id
		// used throughout this class.
		AllowedMapsRequest mapsRequest = this.mServiceRequestFactory.Create<AllowedMapsRequest>();
		TaskService<CustomGamesAllowedMapsData> mapsTask = mapsRequest.AsTask<CustomGamesAllowedMapsData>();
		yield return new TaskEnumerable(mapsTask, delegate()
		{
			this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		}, delegate()
		{
			this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		}).GetEnumerator();

		GameModeSelectionRequest sessionRequest = this.mServiceRequestFactory.Create<GameModeSelectionRequest>();
		sessionRequest.Initialize();
		TaskService<GameModeSelectionResponse> sessionTask = new TaskService<GameModeSelectionResponse>(sessionRequest);
		yield return new TaskEnumerable(sessionTask, delegate()
		{
			this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		}, delegate()
		{
			this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		}).GetEnumerator();

		this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		// The settings items load only after a successful session lookup, and a game mode is
		// dispatched only when an existing session was retrieved; the invited-only case just logs.
		if (sessionTask.succeeded)
		{
			yield return this.mSettingsGUI.LoadItemsRoutine();
			GameModeSelectionResponse sessionResponse = sessionTask.result;
			if (sessionResponse.retrieveResponse == Services.Web.Photon.CustomGameSessionRetrieveResponse.SessionRetrieved)
			{
				Utility.Console.Log(string.Concat(StringLookup.iiz(115347434), sessionResponse.room.RoomName));
				// The room property is read with the same lookup key that HandleScreenMessage and
				// StartCustomGame use for game mode, and Enum.Parse throws if the stored name is
				// not a GameModeType member.
				string gameModeName = sessionTask.result.room.RoomProperties[StringLookup.iiz(115388710)];
				GameModeType gameMode = (GameModeType)Enum.Parse(typeof(GameModeType), gameModeName);
				this.mGameModeDispatcher.Dispatch(ref gameMode);
			}
			else if (sessionResponse.retrieveResponse == Services.Web.Photon.CustomGameSessionRetrieveResponse.PlayerIsInvitedOnly)
			{
				Utility.Console.Log(StringLookup.iiz(115347228));
			}
		}

		this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		StateRequest readyRequest = this.mServiceRequestFactory.Create<StateRequest>();
		readyRequest.Inject(MatchmakingStatus.Ready);
		TaskService readyTask = new TaskService((IAnswerOnComplete)readyRequest);
		yield return new TaskEnumerable(readyTask, delegate()
		{
			this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		}, delegate()
		{
			this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		}).GetEnumerator();

		this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
	}

	/// <summary>
	/// Builds one widget per option from the data source, then scrolls the list back to its start.
	/// </summary>
	internal void BindScreen(CustomGameScreen aMGUI)
	{
		this.mGUI = aMGUI;
		this.mGUIManager.BuildOptionComponents(this.mGUI, this.mSettingsGUI);
		this.mGUI.ScrollView.ResetPosition();
	}

	internal void RunPrimaryCommand()
	{
		this.mCommandFactory.Build<CustomGameReturnToPlayScreenCommand>().Execute();
	}

	internal void RunSecondaryCommand()
	{
		this.mCommandFactory.Build<CloseCustomGameScreenCommand>().Execute();
	}

	internal void SetGuiVisible()
	{
		this.mGui3DActivation.PopCurrentNavigationState(true);
	}

	/// <summary>
	/// Acts only when the custom game screen is the active one: it pops that state first and then
	/// navigates to the play screen.
	/// </summary>
	internal void ReturnToPlayScreen()
	{
		if (this.mGui3DActivation.GetActiveScreen() == GuiScreens.CustomGameScreen)
		{
			this.mGui3DActivation.PopCurrentNavigationState(true);
			this.mGui3DActivation.NavigateToScreen(GuiScreens.PlayScreen);
		}
	}

	private void OnRobotInfoUpdated(ref RobotInfoEvent value)
	{
		this.GetCurrentSettings();
	}

	/// <summary>
	/// On success StopUnresponsiveGUI broadcasts RefreshData to the screen; on failure Default only
	/// writes a log line.
	/// </summary>
	private void GetCurrentSettings()
	{
		CustomGameSettingsDataSource settings = this.mSettingsGUI;
		Action refreshView = new Action(this.StopUnresponsiveGUI);
		settings.LoadItems(refreshView, new Action<ServiceBehaviour>(CustomGameScreenPresenter.Default));
	}

	private void InitCallsFromCore()
	{
		// The shop subscription ignores its string payload and just starts a new UpdateInvitedList
		// coroutine each time an event arrives.
		this.mEventBus = this.mEventBusProvider.BuildEventBus();
		this.mEventBus.Subscribe<InventoryService, InventoryResponse>(new Action<InventoryResponse>(this.OnInventoryResponse), null);
		this.mEventBus.Subscribe<ShopService, string>(delegate(string number)
		{
			Svelto.Tasks.TaskRunner.Instance.Run(new Func<IEnumerator>(this.UpdateInvitedList));
		}, null);
		this.mEventBus.Subscribe<LeaderboardService, LeaderboardResponse>(new Action<LeaderboardResponse>(this.OnLeaderboardResponse), null);
	}

	/// <summary>
	/// Shows an error dialog on failure, but still leaves the custom screen if it is active and
	/// dispatches an empty RobotInfoEvent in both cases.
	/// </summary>
	private void OnLeaderboardResponse(LeaderboardResponse response)
	{
		if (!response.succeeded)
		{
			ErrorDialogueService.ShowDialogue(new ErrorDialogData(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115347289)), StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115347315)), StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115381781))), null);
		}
		if (this.mGui3DActivation.GetActiveScreen() == GuiScreens.CustomGameScreen)
		{
			this.mGui3DActivation.PopCurrentNavigationState(true);
		}
		RobotInfoEvent robotInfo = new RobotInfoEvent(null);
		this.mRobotInfoDispatcher.Dispatch(ref robotInfo);
	}

	/// <summary>
	/// Setting keys are matched ordinally against the same lookup keys that HandleScreenMessage
	/// sends. A game mode change also triggers a settings refresh, map and team size changes only
	/// update their own widgets, and any other key reloads all settings through GetCurrentSettings.
	/// </summary>
	private void OnInventoryResponse(InventoryResponse response)
	{
		Utility.Console.Log(StringLookup.iiz(115347108) + response.settingKey + StringLookup.iiz(115376828) + response.settingValue);
		if (string.Compare(response.settingKey, StringLookup.iiz(115388710), StringComparison.Ordinal) == 0)
		{
			this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.GameModeChanged, response.settingValue);
			this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.RefreshSettings, null);
		}
		else if (string.Compare(response.settingKey, StringLookup.iiz(115372714), StringComparison.Ordinal) == 0)
		{
			this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.MapChanged, response.settingValue);
		}
		else if (string.Compare(response.settingKey, StringLookup.iiz(115372753), StringComparison.Ordinal) == 0)
		{
			this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.TeamSizeChanged, response.settingValue);
		}
		else
		{
			this.GetCurrentSettings();
		}
	}

	/// <summary>
	/// Each option is shown or hidden on every call, so no visibility state is kept from the
	/// previous mode.
	/// </summary>
	private void OnGameModeChanged(ref GameModeType value)
	{
		Utility.Console.Log(StringLookup.iiz(115347137));
		this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.RefreshSettings, null);
		Utility.Console.Log(StringLookup.iiz(115346971));
		// For example, with Pit the elimination time and game time are both hidden; with
		// SuddenDeath both are shown.
		if (value == default(GameModeType))
		{
			this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.Show, CustomGameSettingsDataSource.OptionEnum.CaptureSegmentMemoryYesNo.ToString(), null);
		}
		else
		{
			this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.Hide, CustomGameSettingsDataSource.OptionEnum.CaptureSegmentMemoryYesNo.ToString(), null);
		}
		if (value == GameModeType.SuddenDeath)
		{
			this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.Show, CustomGameSettingsDataSource.OptionEnum.CaptureEliminationTimeValue.ToString(), null);
		}
		else
		{
			this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.Hide, CustomGameSettingsDataSource.OptionEnum.CaptureEliminationTimeValue.ToString(), null);
		}
		if (value == GameModeType.Pit)
		{
			this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.Hide, CustomGameSettingsDataSource.OptionEnum.GameTimeValue.ToString(), null);
		}
		else
		{
			this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.Show, CustomGameSettingsDataSource.OptionEnum.GameTimeValue.ToString(), null);
		}
		// Called last so the menu can lay itself out again after all three visibility changes.
		this.mGUI.MenuOptionsVisibilityChanged();
	}

	/// <summary>
	/// The four broadcasts run in order before the reload. The invite and chat coroutines then run
	/// independently, so either may finish first.
	/// </summary>
	private void Init()
	{
		this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.Reset, null);
		this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.RefreshSettings, null);
		this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.ResetTeams, null);
		this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.PopulateGameModesOnLoad, null);
		this.GetCurrentSettings();
		Svelto.Tasks.TaskRunner.Instance.Run(new Func<IEnumerator>(this.UpdateInvitedList));
		Svelto.Tasks.TaskRunner.Instance.Run(new Func<IEnumerator>(this.SetChatBoxOption));
	}

	/// <summary>
	/// When the chat request fails, the chat decoration keeps whatever visibility it had.
	/// </summary>
	private IEnumerator SetChatBoxOption()
	{
		ICustomGameChatRequest chatRequest = this.mServiceRequestFactory.Create<ICustomGameChatRequest>();
		TaskService<CustomGameChatSettings> chatTask = chatRequest.AsTask<CustomGameChatSettings>();
		yield return chatTask;
		if (chatTask.succeeded)
		{
			this.mGUI.SetChatDecorationVisible(chatTask.result.chatVisible);
		}
	}

	/// <summary>
	/// A failed request or a null room leaves the widgets as they are; otherwise the room id is
	/// sent as session leader and compared with the signed-in user name.
	/// </summary>
	private IEnumerator UpdateInvitedList()
	{
		GameModeSelectionRequest hostRequest = this.mServiceRequestFactory.Create<GameModeSelectionRequest>();
		TaskService<GameModeSelectionResponse> hostTask = hostRequest.AsTask<GameModeSelectionResponse>();
		yield return hostTask;
		if (hostTask.succeeded)
		{
			GameModeSelectionResponse hostResponse = hostTask.result;
			RoomSnapshot sessionInfo = hostResponse.room;
			if (sessionInfo == null)
			{
				yield break;
			}
			string hostName = sessionInfo.RoomId;
			this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.SessionLeaderChanged, hostName);
			// Any user whose name is not an exact ordinal match gets every widget disabled through
			// an empty originator, which leaves only the leader able to edit.
			if (string.Compare(hostName, Authentication.User.Username, StringComparison.Ordinal) != 0)
			{
				this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.Disable, string.Empty, null);
			}
			else
			{
				this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.Enable, string.Empty, null);
			}
		}
	}

	/// <summary>
	/// The four yes/no options are skipped here because FlowOptionChanged sends them when their
	/// tick boxes are set or cleared.
	/// </summary>
	private void GameSettingChanged(CustomGameSettingsDataSource.OptionEnum pOptionEnum, int sValue)
	{
		switch (pOptionEnum)
		{
		case CustomGameSettingsDataSource.OptionEnum.HealthRegenYesNo:
		case CustomGameSettingsDataSource.OptionEnum.CaptureSegmentMemoryYesNo:
		case CustomGameSettingsDataSource.OptionEnum.BaseShieldsGoDownYesNo:
		case CustomGameSettingsDataSource.OptionEnum.PointsMultipliedByKillStreakOnOff:
			break;
		default:
		{
			// Indexes CustomGameOptionTable.Entries by the enum's integer value, so that table's order must match the
			// CustomGameSettingsDataSource.OptionEnum declaration order.
			string memberName = CustomGameOptionTable.Entries[(int)pOptionEnum].propertyKey;
			Svelto.Tasks.TaskRunner.Instance.Run(this.AdjustConfig(sValue.ToString(), memberName));
			break;
		}
		}
	}

	/// <summary>
	/// The bool is sent as its ToString text, "True" or "False", under a fixed lookup key for each
	/// of the four options; any other option is ignored.
	/// </summary>
	private void FlowOptionChanged(CustomGameSettingsDataSource.OptionEnum pOptionEnum, bool flowOption)
	{
		string value = flowOption.ToString();
		if (pOptionEnum == CustomGameSettingsDataSource.OptionEnum.HealthRegenYesNo)
		{
			Svelto.Tasks.TaskRunner.Instance.Run(this.AdjustConfig(value, StringLookup.iiz(115347990)));
			return;
		}
		if (pOptionEnum == CustomGameSettingsDataSource.OptionEnum.BaseShieldsGoDownYesNo)
		{
			Svelto.Tasks.TaskRunner.Instance.Run(this.AdjustConfig(value, StringLookup.iiz(115348043)));
			return;
		}
		if (pOptionEnum == CustomGameSettingsDataSource.OptionEnum.CaptureSegmentMemoryYesNo)
		{
			Svelto.Tasks.TaskRunner.Instance.Run(this.AdjustConfig(value, StringLookup.iiz(115348000)));
			return;
		}
		if (pOptionEnum == CustomGameSettingsDataSource.OptionEnum.PointsMultipliedByKillStreakOnOff)
		{
			Svelto.Tasks.TaskRunner.Instance.Run(this.AdjustConfig(value, StringLookup.iiz(115347932)));
			return;
		}
	}

	/// <summary>
	/// The config change has to complete before the session is fetched again, so the refreshed
	/// settings show the new mode.
	/// </summary>
	private IEnumerator StartCustomGame(string modeName, string key)
	{
		yield return this.AdjustConfig(modeName, key);

		this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		GameModeSelectionRequest hostRequest = this.mServiceRequestFactory.Create<GameModeSelectionRequest>();
		hostRequest.Initialize();
		TaskService<GameModeSelectionResponse> hostTask = new TaskService<GameModeSelectionResponse>(hostRequest);
		yield return new TaskEnumerable(hostTask, delegate()
		{
			this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		}, delegate()
		{
			this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		}).GetEnumerator();

		this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		this.mGUI.DeepBroadcast(GameModeChoiceMessage.MessageType.RefreshSettings, null);
		// Only the game mode key causes a local dispatch; Enum.Parse is case-sensitive here and
		// throws on an unknown mode name.
		if (key == StringLookup.iiz(115388710))
		{
			GameModeType gameMode = (GameModeType)Enum.Parse(typeof(GameModeType), modeName, false);
			this.mGameModeDispatcher.Dispatch(ref gameMode);
		}
	}

	/// <summary>
	/// Callers pass the new setting value as key and the property name as value, and the request
	/// dependency receives them in the reverse order, property name first.
	/// </summary>
	private IEnumerator AdjustConfig(string key, string value)
	{
		this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		Utility.Console.Log(string.Concat(StringLookup.iiz(115347514), value, StringLookup.iiz(115347520), key));
		IAdjustCustomGameConfigRequest configRequest = this.mServiceRequestFactory.Create<IAdjustCustomGameConfigRequest>();
		configRequest.Inject(new AdjustCustomGameConfigRequestDependancy(value, key));
		TaskService<CustomGameConfigChangeResult> configTask = new TaskService<CustomGameConfigChangeResult>(configRequest);
		yield return new TaskEnumerable(configTask, delegate()
		{
			this.mLoadingIndicator.ShowIndicator(StringLookup.iiz(115347475), false);
		}, delegate()
		{
			this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		}).GetEnumerator();

		this.mLoadingIndicator.HideIndicator(StringLookup.iiz(115347475));
		CustomGameConfigChangeResult configResult = configTask.result;
		// A not-session-leader result has its own error text, the four other failures share a
		// second one, and any result not listed shows no dialog.
		switch (configResult)
		{
		case CustomGameConfigChangeResult.NotSessionLeader:
			ErrorDialogueService.ShowDialogue(new ErrorDialogData(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115347540)), StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115347336)), StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115381781))), null);
			break;
		case CustomGameConfigChangeResult.InvalidKey:
		case CustomGameConfigChangeResult.InvalidValue:
		case CustomGameConfigChangeResult.SessionNotFound:
		case CustomGameConfigChangeResult.UnknownError:
			ErrorDialogueService.ShowDialogue(new ErrorDialogData(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115347540)), StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115347386)), StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115381781))), null);
			break;
		}
		// Settings reload after every attempt, failed or not, so the widgets match the server
		// again.
		this.GetCurrentSettings();
	}

	/// <summary>
	/// The empty originator addresses the broadcast to the whole screen, not to a single option
	/// widget.
	/// </summary>
	private void StopUnresponsiveGUI()
	{
		this.mGUI.DeepBroadcastGenericMessage(Robocraft.GUI.MessageType.RefreshData, string.Empty, null);
	}

	private static void Default(ServiceBehaviour error)
	{
		Utility.Console.Log(StringLookup.iiz(115347045));
	}
}
