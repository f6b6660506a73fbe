/*
 * Lists the maps offered for the current custom game mode. LoadItems runs a coroutine that first
 * requests allowed maps per game mode, then the game-mode selection. If either request fails, that
 * task's behaviour is yielded last, and RunRequest hands it to the failure callback. Otherwise the
 * finished callback runs and listeners are notified. Results are read through GetCount with data
 * name 0 and GetValue by index.
 */
using System.Collections;
using System.Collections.Generic;
using Services.Web;
using Svelto.ServiceLayer;
using Svelto.Tasks;

sealed class CustomGameMapsService : DataSourceBase
{
  readonly IServiceRequestFactory _serviceRequestFactory;
  readonly List<CustomGameMapOption> _mapStrings = new List<CustomGameMapOption>();

  internal CustomGameMapsService(IServiceRequestFactory serviceRequestFactory)
  {
    _serviceRequestFactory = serviceRequestFactory;
  }

  public override int GetCount(int dataName)
  {
    var dataSize = 0;
    // Only data name 0 has items; every other name reports 0.
    if (dataName == 0)
    {
      dataSize = _mapStrings.Count;
    }
    return dataSize;
  }

  /// <summary>
  /// Any type other than CustomGameMapOption yields default(T).
  /// </summary>
  public override T GetValue<T>(int index, int dataName)
  {
    System.Type inputType = typeof(T);

    return inputType == typeof(CustomGameMapOption) ? RetrieveMapsString<T>(index) : default(T);
  }

  T RetrieveMapsString<T>(int index)
  {
    // An out-of-range index returns default(T) instead of throwing.
    if (index < 0 || index >= _mapStrings.Count)
    {
      return default(T);
    }
    var mapString = _mapStrings[index];
    return (T)System.Convert.ChangeType(mapString, typeof(T));
  }

  public override void LoadItems(System.Action mapsFinishedRetrieving, System.Action<ServiceBehaviour> mapRetrieveBehaviour)
  {
    TaskRunner.Instance.Run(RunRequest(mapsFinishedRetrieving, mapRetrieveBehaviour));
  }

  /// <summary>
  /// LoadItemsRoutine's last yielded value is a behaviour only on failure. Anything else means
  /// success, so the finished callback runs.
  /// </summary>
  IEnumerator RunRequest(System.Action mapsFinishedRetrieving, System.Action<ServiceBehaviour> mapRetrieveBehaviour)
  {
    var routine = LoadItemsRoutine();
    yield return routine;

    // A successful routine ends with a non-behaviour value, such as a finished task, so the cast
    // yields null and the success branch runs.
    var behaviour = routine.Current as ServiceBehaviour;
    if (behaviour == null)
    {
      mapsFinishedRetrieving();
      NotifyDataChanged();
    }
    else
    {
      mapRetrieveBehaviour(behaviour as ServiceBehaviour);
    }
  }

  public override IEnumerator LoadItemsRoutine()
  {
    var request = _serviceRequestFactory.Create<AllowedMapsRequest>();
    var allowedMapsDataTask = request.AsTask();
    yield return allowedMapsDataTask;

    if (!allowedMapsDataTask.succeeded)
    {
      // Yielding the behaviour as the final value is how failure reaches RunRequest.
      yield return allowedMapsDataTask.behaviour;
      yield break;
    }

    TaskService<GameModeSelectionResponse> availableMapsDataTask;

    var request2 = _serviceRequestFactory.Create<GameModeSelectionRequest>();
    availableMapsDataTask = request2.AsTask();
    yield return availableMapsDataTask;

    if (!availableMapsDataTask.succeeded)
    {
      yield return availableMapsDataTask.behaviour;
      yield break;
    }

    var allowedMapsRequestSucceeded = availableMapsDataTask.succeeded && allowedMapsDataTask.succeeded;
    if (!allowedMapsRequestSucceeded)
    {
      yield break;
    }
    
    var filteredMaps = new Dictionary<GameModeType, List<string>>();
    var allowedMaps = allowedMapsDataTask.result;
    var mapsDictionary = allowedMaps.AllowedMaps;
    foreach (var kvp in mapsDictionary)
    {
      var mapsForGameMode = kvp.Value;
      // Game modes with no maps are dropped, so below they behave like modes absent from the
      // allowed list.
      if (mapsForGameMode.Count <= 0)
      {
        continue;
      }

      var gameMode = kvp.Key;
      filteredMaps.Add(gameMode, mapsForGameMode);
    }

    // The list is cleared before rebuilding. If the response has no room, the list stays empty and
    // NotifyDataChanged is not called.
    _mapStrings.Clear();
    var mapConfigurations = availableMapsDataTask.result;
    if (mapConfigurations.room != null)
    {
      var configurationDictionary = mapConfigurations.room.RoomProperties;
      var gameModeLocKeyValue = configurationDictionary[StringLookup.iiz(115388710)];
      // Enum.Parse throws if the room property is not a GameModeType member name.
      var gameModeType = (GameModeType)System.Enum.Parse(typeof(GameModeType), gameModeLocKeyValue);
      // An unlisted mode leaves the list empty, but listeners are still notified below.
      if (filteredMaps.ContainsKey(gameModeType))
      {
        var availableMapsForGameMode = filteredMaps[gameModeType];
        foreach (var availableMap in availableMapsForGameMode)
        {
          // Maps without a localization key entry are skipped. The list keeps the allowed-list
          // order of the remaining maps.
          if (allowedMaps.MapNameStrings.ContainsKey(availableMap))
          {
            var locKey = allowedMaps.MapNameStrings[availableMap];
            var withNameAndLocKey = new CustomGameMapOption(availableMap, StringTableBase<StringTable>.Instance.GetString(locKey));
            _mapStrings.Add(withNameAndLocKey);
          }
        }
      }
      else
      {
        _mapStrings.Clear();
      }

      NotifyDataChanged();
    }
  }
}
