/*
 * Drives a map-visibility dropdown. It fills the dropdown's popup list from loaded choice data,
 * sets its label from a chosen mode or from saved room properties, and reports the user's pick
 * back through the view. Bind stores the view and starts loading the choice data. Later messages
 * through HandleMessage repopulate the list, change the label, toggle whether the dropdown can be
 * edited, or set the user name used to build label string keys. Populating waits for the data,
 * rebuilds the list, and then applies the saved visibility from a game-mode selection request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;

internal sealed class MapVisibilityPresenter
{
	[Inject]
	private IServiceRequestFactory requestService { get; set; }

	MapVisibilityChoiceFilterView _mapChoiceUI;
	/// <summary>
	/// Created in SubscribeAndRequestData; every visibility item is read from its list 0.
	/// </summary>
	CubeData _config;

	/// <summary>
	/// When non-empty, label keys switch to a user-specific form. It is set from the payload of
	/// both the SetSpecifiedUser and ResetSpecifiedUser messages.
	/// </summary>
	string _specifiedUser;

	internal void Bind(MapVisibilityChoiceFilterView mapChoiceUI)
	{
		_mapChoiceUI = mapChoiceUI;

		SubscribeAndRequestData();
	}

	internal void HandleMessage(GameModeChoiceMessage events)
	{
		switch (events.GetMessageType())
		{
			case GameModeChoiceMessage.MessageType.PopulateGameModesOnLoad:
				TaskRunner.Instance.Run(PopulateVisibilityList);
				break;

			case GameModeChoiceMessage.MessageType.GameModeSelected:
				SelectGameMode(events.GetPayload());
				break;

			case GameModeChoiceMessage.MessageType.DisableDropdownAvailabiltyForUser:
				string username = events.GetPayload();
				DisableDropdownAvailabiltyForUser(username);
				break;

			case GameModeChoiceMessage.MessageType.SetSpecifiedUser:
				_specifiedUser = events.GetPayload();
				TaskRunner.Instance.Run(PopulateVisibilityList);
				break;

			case GameModeChoiceMessage.MessageType.ResetSpecifiedUser:
				_specifiedUser = events.GetPayload();
				TaskRunner.Instance.Run(PopulateVisibilityList);
				break;
		}
	}

	internal void ReportSelection()
	{
		// The selected item's data is the MapVisibility value stored by AddItem in
		// PopulateVisibilityList, and it is sent on as the enum's name.
		var mapVisibilityEnum = (EventSystem.DataStructures.MapVisibility)_mapChoiceUI.popupList.data;

		_mapChoiceUI.Dispatch(GameModeChoiceMessage.MessageType.MapChoiceSelected, mapVisibilityEnum.ToString());
	}

	void SubscribeAndRequestData()
	{
		_config = new MapVisibilityChoicesData();

		TaskRunner.Instance.Run(_config.LoadData());
	}

	void DisableDropdownAvailabiltyForUser(string username)
	{
		// Only a user whose name matches the payload exactly (ordinal, case-sensitive) may edit
		// the dropdown; any other name disables it.
		var isUserAuthorisedToEditSetting = string.Compare(Authentication.User.Username, username, StringComparison.Ordinal) == 0;
		_mapChoiceUI.SetDropDownAvailable(isUserAuthorisedToEditSetting);
	}

	IEnumerator PopulateVisibilityList()
	{
		// Waits on the choice data load before the list reads from it.
		yield return _config.LoadData();

		_mapChoiceUI.popupList.Clear();

		var itemCount = _config.GetListItemCount(0);

		for(int i = 0; i < itemCount; i++)
		{
			var mode = _config.GetListItem<EventSystem.DataStructures.MapVisibility>(i, 0);
			var labelText = CalculatePopupLabelText(mode, _specifiedUser);

			_mapChoiceUI.popupList.AddItem(labelText, mode);
		}

		// Runs after the list is filled, because the saved value is matched against the list's
		// item data.
		yield return ApplySavedVisibility();
	}

	void SelectGameMode(string gameModeName)
	{
		Utility.Console.Log(StringLookup.iiz(115372797) + gameModeName + StringLookup.iiz(115397527));

		// Finds the first mode whose enum name equals the given name ordinally and shows its
		// label. With no match, the label is left unchanged.
		for (int modeCount = _config.GetListItemCount(0), i = 0; i < modeCount; i++)
		{
			var mode = _config.GetListItem<EventSystem.DataStructures.MapVisibility>(i, 0);
			var modeName = mode.ToString();

			if (string.Compare(modeName, gameModeName, StringComparison.Ordinal) == 0)
			{
				var labelText = CalculatePopupLabelText(mode, _specifiedUser);
				_mapChoiceUI.popupListLabel.text = labelText;
				return;
			}
		}
	}

	static string CalculatePopupLabelText(EventSystem.DataStructures.MapVisibility gameMode, string specifiedUser)
	{
		string stringKey;
		
		// With a user, the key joins a prefix, the user name classified by PlanetNameMatcher with
		// its first character upper-cased, and the mode name. Without one, the key is a different
		// prefix plus the mode name.
		if (!string.IsNullOrEmpty(specifiedUser))
		{
			var sanitisedUserName = PlanetNameMatcher.ClassifyPlanetName(specifiedUser);
			var valueWithCamelCase = StringUtil.FirstCharToUpper(sanitisedUserName);

			stringKey = StringLookup.iiz(115392429) + valueWithCamelCase + gameMode;
		}
		else
		{
			stringKey = StringLookup.iiz(115372591) + gameMode;
		}
		var text = StringTableBase<StringTable>.Instance.GetString(stringKey);

		return text;
	}

	IEnumerator ApplySavedVisibility()
	{
		var answer = requestService.Create<GameModeSelectionRequest>();
		answer.Execute();

		TaskService<GameModeSelectionResponse> task = answer.AsTask();

		yield return task;

		if (task.succeeded)
		{
			// Set the selected label
			var result = task.result;
			var data = result.room;
			var list = _mapChoiceUI.popupList;

			if (data != null)
			{
				Dictionary<string, string> properties = data.RoomProperties;
				// The room property must hold a MapVisibility name. The dictionary indexer throws
				// if the key is absent, and Enum.Parse throws if the value names no member.
				var unlockedMapVisibility = properties[StringLookup.iiz(115372753)];

				var unlockedMapVisibilityEnum = (EventSystem.DataStructures.MapVisibility)Enum.Parse(typeof(EventSystem.DataStructures.MapVisibility), unlockedMapVisibility);

				// Every matching item sets the label, so the last match wins. With no match, the
				// label stays as it was.
				for (int i = 0; i < list.items.Count; i++)
				{
					var mapVisibilityEnumFromDropdown = (EventSystem.DataStructures.MapVisibility)list.itemData[i];

					if (string.Compare(mapVisibilityEnumFromDropdown.ToString(), unlockedMapVisibility, StringComparison.Ordinal) == 0)
					{
						_mapChoiceUI.popupListLabel.text = list.items[i];
					}
				}
			}
			else if (list.items.Count > 0)
			{
				// With no room data, the first list item becomes the label as a default.
				_mapChoiceUI.popupListLabel.text = list.items[0];
			}
		}
	}
}
