/// <summary>
/// Drives a game mode drop-down: it loads custom modes into a data source, fills the view's popup
/// list with a localized label per mode, and keeps the shown label and the dispatched mode in step
/// with messages. A PopulateGameModesOnLoad message builds the list and then asks the service for
/// the current room's mode. That lookup and GameModeChanged both parse a mode name, dispatch it and
/// show the matching label. SessionLeaderChanged enables the drop-down only for the session leader.
/// </summary>
internal sealed class GameModeChoiceController
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Svelto.ServiceLayer.IServiceRequestFactory serviceRequestFactory;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private GameModeCommandDispatcher commandDispatcher;
    private CustomModeDataSource dataSource = null;
    private GameModeChoiceFilterView filterView = null;

    [Svelto.IoC.InjectAttribute]
    private Svelto.ServiceLayer.IServiceRequestFactory ServiceRequestFactory
    {
        get { return serviceRequestFactory; }
        set { serviceRequestFactory = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private GameModeCommandDispatcher CommandDispatcher
    {
        get { return commandDispatcher; }
        set { commandDispatcher = value; }
    }

    /// <summary>
    /// Must run before HandleMessage, because the message handlers read filterView and dataSource,
    /// which stay null until here.
    /// </summary>
    internal void Initialize(GameModeChoiceFilterView view)
    {
        filterView = view;
        StartLoadingModes();
    }

    internal void HandleMessage(GameModeChoiceMessage message)
    {
        switch (message.GetMessageType())
        {
            case GameModeChoiceMessage.MessageType.PopulateGameModesOnLoad:
                // Runs the list build as a coroutine on the shared task runner, so HandleMessage
                // returns before the list is filled.
                Svelto.Tasks.TaskRunner.Instance.Run(new System.Func<System.Collections.IEnumerator>(BuildGameModeList));
                break;
            case GameModeChoiceMessage.MessageType.GameModeChanged:
                SelectMode(message.GetPayload());
                break;
            case GameModeChoiceMessage.MessageType.SessionLeaderChanged:
                UpdateDropDownAvailability(message.GetPayload());
                break;
        }
    }

    private void StartLoadingModes()
    {
        dataSource = new CustomModeDataSource(ServiceRequestFactory);
        Svelto.Tasks.TaskRunner.Instance.Run(dataSource.LoadItemsRoutine());
    }

    private void UpdateDropDownAvailability(string hostName)
    {
        // Ordinal, case-sensitive match: a user named "Host" gets the drop-down for host name
        // "Host" but not for "host".
        if (string.Compare(Authentication.User.Username, hostName, System.StringComparison.Ordinal) == 0)
        {
            filterView.SetDropDownAvailable(true);
        }
        else
        {
            filterView.SetDropDownAvailable(false);
        }
    }

    internal void DispatchSelectedGameMode()
    {
        // The selected item's data holds the GameModeType stored by AddItem, and it is sent on as
        // its enum name.
        GameModeType selectedMode = (GameModeType) filterView.popupList.data;
        filterView.Dispatch(GameModeChoiceMessage.MessageType.GameModeSelected, selectedMode.ToString());
    }

    private System.Collections.IEnumerator BuildGameModeList()
    {
        // Waits for the data source to finish loading before reading its count and values from
        // column 0.
        yield return dataSource.LoadItemsRoutine();
        filterView.popupList.Clear();

        for (int index = 0; index < dataSource.GetCount(0); index++)
        {
            GameModeType mode = dataSource.GetValue<GameModeType>(index, 0);
            string label;

            // Only four modes get a label. Any other value throws ArgumentOutOfRangeException and
            // ends the build, leaving the items added so far and skipping the current-mode
            // selection.
            switch (mode)
            {
                case GameModeType.BattleArena:
                    label = StringTableBase<StringTable>.Instance.GetString("mode_battleArena");
                    break;
                case GameModeType.SuddenDeath:
                    label = StringTableBase<StringTable>.Instance.GetString("mode_ctf");
                    break;
                case GameModeType.Pit:
                    label = StringTableBase<StringTable>.Instance.GetString("mode_pitBattle");
                    break;
                case GameModeType.TeamDeathmatch:
                    label = StringTableBase<StringTable>.Instance.GetString("mode_teamDeathmatch");
                    break;
                case GameModeType.TestMode:
                    throw new System.ArgumentOutOfRangeException();
                case GameModeType.SinglePlayerTDM:
                    throw new System.ArgumentOutOfRangeException();
                case GameModeType.Campaign:
                    throw new System.ArgumentOutOfRangeException();
                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            filterView.popupList.AddItem(label, mode);
        }

        yield return SelectCurrentGameMode();
    }

    private System.Collections.IEnumerator SelectCurrentGameMode()
    {
        GameModeSelectionRequest request = ServiceRequestFactory.Create<GameModeSelectionRequest>();
        request.Initialize();

        TaskService<GameModeSelectionResponse> taskService = new TaskService<GameModeSelectionResponse>(request);

        yield return taskService;

        // On a failed request the label is left unchanged.
        if (taskService.succeeded == false)
            yield break;

        GameModeSelectionResponse response = taskService.result;
        RoomSnapshot room = response.room;

        if (room != null)
        {
            // The room stores its mode under the key "GameModeType" as an enum name; Enum.Parse
            // throws ArgumentException if the value names no member.
            string modeName = room.RoomProperties[nameof(GameModeType)];
            GameModeType mode = (GameModeType) System.Enum.Parse(typeof(GameModeType), modeName);
            CommandDispatcher.Dispatch(ref mode);

            // Items are matched by the enum name of their data, not by their localized text.
            for (int index = 0; index < filterView.popupList.items.Count; index++)
            {
                object itemData = filterView.popupList.itemData[index];
                string itemName = ((GameModeType) itemData).ToString();

                if (string.Compare(modeName, itemName, System.StringComparison.Ordinal) == 0)
                {
                    filterView.popupListLabel.text = filterView.popupList.items[index];
                }
            }
        }
        else
        {
            // With no room the first item's label is shown.
            filterView.popupListLabel.text = filterView.popupList.items[0];
        }
    }

    /// <summary>
    /// Dispatches the named mode, then shows the label of the first item whose data has that enum
    /// name; for "Pit" the label becomes the text of mode_pitBattle. If no item matches, the label
    /// stays as it was.
    /// </summary>
    private void SelectMode(string modeName)
    {
        Utility.Console.Log("GameModeChoiceFilterViewEngineMediator ModeChosen: " + modeName + ".");

        GameModeType mode = (GameModeType) System.Enum.Parse(typeof(GameModeType), modeName);
        CommandDispatcher.Dispatch(ref mode);

        UIPopupList popupList = filterView.popupList;
        System.Collections.Generic.List<string> items = popupList.items;
        System.Collections.Generic.List<object> itemData = popupList.itemData;

        for (int index = 0; index < items.Count; index++)
        {
            object data = itemData[index];
            string itemName = ((GameModeType) data).ToString();

            if (string.Compare(modeName, itemName, System.StringComparison.Ordinal) == 0)
            {
                filterView.popupListLabel.text = items[index];
                return;
            }
        }
    }
}
