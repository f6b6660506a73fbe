/*
 * Runs the after-battle voting screen by collecting team assignments, scores and incoming votes
 * from observers. When the screen opens it fills pedestal widgets with the top scorers, and it
 * relays the local player's votes to the network. The constructor subscribes to four sources, and
 * the Add and Remove overrides attach and detach widget callbacks as entity views appear and
 * vanish. GetBackground must run before the widget show animations end, since it sizes
 * _playerNames, which OnShowAnimationEnded counts against. Votes arriving before every show
 * animation has ended wait in _pendingVotes and are replayed once the last one ends; later votes
 * apply at once.
 */
using EventSystem.DataStructures;
using RCNetwork.Events;
using Simulation.GUI;
using Svelto.Command;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.Observer;
using Svelto.Observer.InterNamespace;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Screen engine for after-battle voting; its per-player state is keyed by the player id passed to
/// the team assignment listener.
/// </summary>
internal sealed class VotingAfterBattleEngine : MultiEntityViewsEngine<VotingAfterBattleRobotVoteEntityView, VotingAfterBattleMainWindowEntityView, VotingAfterBattleRobotWidgetEntityView>, IScreenState, IQueryingEntityViewEngine, Svelto.ES.Legacy.IComponent, IEngine
{
  private EventBroadcaster _eventBroadcaster;
  private ICommandFactory _commandFactory;
  private IMusicPresenter _musicPresenter;
  private IPlayerIdentityMap _playerIdentityMap;
  private IEntityViewsDB _entityViewsDB;
  /// <summary>
  /// Player id to assignment; filled by the constructor's listener and read when names are put on
  /// pedestals.
  /// </summary>
  private readonly Dictionary<int, TeamAssignmentEvent> _teamAssignments ;
  /// <summary>
  /// Player id to score; each assigned player starts at 0, and leaderboard updates overwrite
  /// entries, adding ids they have not seen.
  /// </summary>
  private readonly Dictionary<int, uint> _scores ;
  /// <summary>
  /// Votes received while _widgetsReady is false; they are replayed in arrival order.
  /// </summary>
  private readonly FasterList<ShortcutHintEvent> _pendingVotes ;
  private readonly IGameObjectFactory _gameObjectFactory ;
  /// <summary>
  /// One event object reused for every outgoing vote; OnVoteButtonPressed overwrites it with
  /// SetVote before each send.
  /// </summary>
  private readonly ShortcutHintEvent _voteEvent;
  private VotingAfterBattleMainWindowEntityView _screenView;
  /// <summary>
  /// Indexed by pedestal position; slot 0 holds the top scorer.
  /// </summary>
  private VotingAfterBattleRobotWidgetEntityView[] _pedestalWidgets;
  /// <summary>
  /// Stays false until every pedestal widget has finished its show animation.
  /// </summary>
  private bool _widgetsReady;
  private string[] _displayNames;
  private string[] _playerNames;

  public VotingAfterBattleEngine(InventoryObserver inventoryObserver, EventBroadcasterService broadcasterService, AfterBattleVoteObserver voteObserver, FrameworkEventBus frameworkEventBus, IGameObjectFactory gameObjectFactory)
  {
     _teamAssignments = new Dictionary<int, TeamAssignmentEvent>();
        _scores = new Dictionary<int, uint>();
        _pendingVotes = new FasterList<ShortcutHintEvent>();
        _gameObjectFactory = gameObjectFactory;
        _voteEvent = new ShortcutHintEvent(string.Empty, 0, VoteType.BestLooking);

    // A later assignment for the same id replaces the earlier one and resets that player's score
    // to 0.
    broadcasterService.AddTeamAssignmentListener(new Action<string, int, bool, bool>((playerName, playerId, isMe, isMyTeam) =>
    {
      string displayName = this.PlayerIdentityMap.FindDisplayName(playerId);
      TeamAssignmentEvent assignment = new TeamAssignmentEvent(playerId, playerName, displayName, isMe, isMyTeam);
      this._teamAssignments[assignment.playerId] = assignment;
      this._scores[assignment.playerId] = 0u;
    }));
    ((Observer<WeaponRoster, WeaponRoster>) inventoryObserver).AddAction(new ObserverAction<WeaponRoster>(this.OnLeaderboardUpdated));
    ((Observer<ShortcutHintEvent, ShortcutHintEvent>) voteObserver).AddAction(new ObserverAction<ShortcutHintEvent>(this.OnVoteReceived));
   frameworkEventBus.RegisterToGameDoneChange(new Action<bool>(this.OnVictoryChanged));
  }

  [Inject]
  private EventBroadcaster Broadcaster
  {
    get => this._eventBroadcaster;
    set => this._eventBroadcaster = value;
  }

  [Inject]
  private ICommandFactory CommandFactory
  {
    get => this._commandFactory;
    set => this._commandFactory = value;
  }

  [Inject]
  private IMusicPresenter MusicPresenter
  {
    get => this._musicPresenter;
    set => this._musicPresenter = value;
  }

  [Inject]
  private IPlayerIdentityMap PlayerIdentityMap
  {
    get => this._playerIdentityMap;
    set => this._playerIdentityMap = value;
  }

  /// <summary>
  /// Set-only; methods read the database through GetEntityViewsDB.
  /// </summary>
  public IEntityViewsDB entityViewsDB {
    set => _entityViewsDB = value;
    }

  private IEntityViewsDB GetEntityViewsDB()
  {
    return this._entityViewsDB;
  }

  /// <summary>
  /// This getter and the ones below return fixed values; none depends on the engine's state.
  /// </summary>
  public BattleEndState GetActiveCuq()
  {
   return BattleEndState.Voting;
  }
    public bool IsHudVisible()
    {
      return false;
    }

    public bool IsMenuOpen()
    {
      return false;
    }

    public bool IsOverlayVisible()
    {
      return true;
    }

    public GuiScreens GetCurrentScreen()
    {
      return GuiScreens.VotingAfterBattleScreen;
    }

    public ShortCutMode GetShortcutMode()
    {
      return ShortCutMode.NoKeyboardInputAllowed;
    }

    public TopBarStyle GetTopBarStyle()
    {
      return TopBarStyle.FullScreenInterface;
    }

    public bool IsLoading()
    {
      return true;
    }

    void IQueryingEntityViewEngine.Ready()
    {
    }

  /// <summary>
  /// Queuing keeps votes off widgets that are still animating in or have no player name yet.
  /// </summary>
  private void OnVoteReceived(ref ShortcutHintEvent vote)
  {
    if (_widgetsReady)
      this.ApplyVote(ref vote);
    else
      this._pendingVotes.Add(vote);
  }

  /// <summary>
  /// Forwards the threshold string from a vote widget to the robot widget it points at through
  /// RobotWidgetID.
  /// </summary>
  private void OnThresholdReached(int widgetId, string threshold)
  {
    VotingAfterBattleRobotVoteEntityView votingWidget = this.GetEntityViewsDB().QueryEntityView<VotingAfterBattleRobotVoteEntityView>(widgetId);
    int robotWidgetId = votingWidget.robotVoteComponent.RobotWidgetID;
    VotingAfterBattleRobotWidgetEntityView robotWidget = this.GetEntityViewsDB().QueryEntityView<VotingAfterBattleRobotWidgetEntityView>(robotWidgetId);
     robotWidget.robotWidgetComponent.ThresholdUpdated.value = threshold;
  }

  /// <summary>
  /// A vote lands on every vote widget whose Type equals vote.oql and whose robot widget shows the
  /// player named by vote.oqj; each such widget plays its particle effect and takes vote.oqk as its
  /// count, so the count is replaced, not added to.
  /// </summary>
  private void ApplyVote(ref ShortcutHintEvent vote)
  {
    FasterReadOnlyList<VotingAfterBattleRobotVoteEntityView> votingWidgetEntityViews = this.GetEntityViewsDB().QueryEntityViews<VotingAfterBattleRobotVoteEntityView>();
    for (int index = 0; index < votingWidgetEntityViews.Count; ++index)
    {
      if (votingWidgetEntityViews[index].robotVoteComponent.Type == vote.oql)
      {
        int robotWidgetId = votingWidgetEntityViews[index].robotVoteComponent.RobotWidgetID;
        VotingAfterBattleRobotWidgetEntityView playerRobotWidget = this.GetEntityViewsDB()
          .QueryEntityView<VotingAfterBattleRobotWidgetEntityView>(robotWidgetId);
        if (playerRobotWidget.robotWidgetComponent.PlayerName.value == vote.oqj)
        {
          this.PlayVoteEffect(votingWidgetEntityViews[index].robotVoteComponent.ReceiveVoteParticlePrefab);
          votingWidgetEntityViews[index].robotVoteComponent.CountUpdated.value =
            vote.oqk;
        }
      }
    }
  }

  /// <summary>
  /// Passing false to SetParent keeps the prefab's local position, rotation and scale under the
  /// shared parent, so the effect appears where the prefab sits.
  /// </summary>
  private void PlayVoteEffect(GameObject prefab)
  {
    GameObject effect = this._gameObjectFactory.Build(prefab);
    effect.transform.SetParent(prefab.transform.parent, false);
    effect.gameObject.SetActive(true);
  }

  /// <summary>
  /// If a roster holds both a Score and a Points entry, whichever comes later in the list sets that
  /// machine id's score.
  /// </summary>
  private void OnLeaderboardUpdated(ref WeaponRoster roster)
  {
    List<RosterEntry> entries = roster.GetEntries();
    for (int index = 0; index < entries.Count; ++index)
    {
      if (entries[index].GetStatId() == InGameStatId.Score || entries[index].GetStatId() == InGameStatId.Points)
        this._scores[roster.GetMachineId()] = entries[index].GetValue();
    }
  }

  /// <summary>
  /// Keeps the main window view for later use; IsBlocked treats a missing view as not blocked,
  /// while the other methods assume it has been added.
  /// </summary>
  protected override void Add(VotingAfterBattleMainWindowEntityView
      obj)
  {
       _screenView = obj;
        _screenView.mainWindowComponent.confirmButtonPressed.NotifyOnValueSet(new Action<int, bool>(this.OnConfirmPressed));
    }

    protected override void Add(VotingAfterBattleRobotWidgetEntityView obj)
  {
    obj.robotWidgetComponent.ShowAnimationEnded.NotifyOnValueSet(new Action<int, bool>(this.OnShowAnimationEnded));
  }

  protected override void Add(VotingAfterBattleRobotVoteEntityView obj)
  {
    obj.robotVoteComponent.ButtonPressed.NotifyOnValueSet(new Action<int, bool>(this.OnVoteButtonPressed));
    obj.robotVoteComponent.ThresholdReached.NotifyOnValueSet(new Action<int, string>(this.OnThresholdReached));
  }

  protected override void Remove(VotingAfterBattleMainWindowEntityView obj)
  {
    obj.mainWindowComponent.confirmButtonPressed.StopNotify(new Action<int, bool>(this.OnConfirmPressed));
  }

  protected override void Remove(VotingAfterBattleRobotVoteEntityView obj)
  {
    obj.robotVoteComponent.ButtonPressed.StopNotify(new Action<int, bool>(this.OnVoteButtonPressed));
    obj.robotVoteComponent.ThresholdReached.StopNotify(new Action<int, string>(this.OnThresholdReached));
  }

  protected override void Remove(VotingAfterBattleRobotWidgetEntityView obj)
  {
    obj.robotWidgetComponent.ShowAnimationEnded.StopNotify(new Action<int, bool>(this.OnShowAnimationEnded));
  }

  public void SetInteractive(bool interactive)
  {
  }

  /// <summary>
  /// Returns true once per activation: an active window is switched off and true returned, and
  /// later calls return false until GetBackground activates it again.
  /// </summary>
  public bool IsInteractive()
  {
    if (!_screenView.mainWindowComponent.active.value)
     return false;
    _screenView.mainWindowComponent.active.value = false;
    return true;
  }

  public bool IsBlocked()
  {
    return _screenView != null && _screenView.mainWindowComponent.active.value;
  }

  /// <summary>
  /// Opening the screen forces map visibility, detaches music and activates the window, then
  /// chooses who stands on the pedestals.
  /// </summary>
  public BackgroundData GetBackground()
  {
    this.SetMapVisibility();
    this.MusicPresenter.Detach();
    _screenView.mainWindowComponent.active.value = true;
    int index1 = 0;
    FasterReadOnlyList<VotingAfterBattleRobotWidgetEntityView> robotWidgetEntityViews = this.GetEntityViewsDB().QueryEntityViews<VotingAfterBattleRobotWidgetEntityView>();
    // The pedestal count is the smaller of scored players and robot widgets; e.g. 5 scored players
    // and 3 widgets give 3.
    int num = this._scores.Count <= robotWidgetEntityViews.Count ? this._scores.Count : robotWidgetEntityViews.Count;
    this._playerNames = new string[num];
    this._displayNames = new string[num];
    this._pedestalWidgets = new VotingAfterBattleRobotWidgetEntityView[num];
    _screenView.mainWindowComponent.numPlayersOnPedestal = num;
    for (int index2 = 0; index2 < robotWidgetEntityViews.Count; ++index2)
    {
      // Widgets whose PedestalPosition is at or past that count are deactivated, so with 3
      // pedestals positions 0 to 2 stay active.
      robotWidgetEntityViews[index2].robotWidgetComponent.Active.value = robotWidgetEntityViews[index2].robotWidgetComponent.PedestalPosition < num;
    }
    // Each position below the count must be held by an active widget, because the loop below
    // writes to every slot up to the count; a later widget with the same position overwrites the
    // earlier one.
    for (int index2 = 0; index2 < robotWidgetEntityViews.Count; ++index2)
    {
      if (robotWidgetEntityViews[index2].robotWidgetComponent.Active.value)
       _pedestalWidgets[robotWidgetEntityViews[index2].robotWidgetComponent.PedestalPosition] = robotWidgetEntityViews[index2];
    }
    // Highest score first, ties broken by the smaller player id. E.g. scores {5:100, 2:100, 9:40}
    // with two pedestals put player 2 in slot 0 and player 5 in slot 1.
    IEnumerable<KeyValuePair<int, uint>> keyValuePairs = Enumerable.Take(Enumerable.ThenBy(Enumerable.OrderByDescending(_scores, pair => pair.Value), pair => pair.Key), num);
    using (IEnumerator<KeyValuePair<int, uint>> enumerator = keyValuePairs.GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        int key = enumerator.Current.Key;
        // Every scored id must also have a team assignment, since this lookup throws for an id
        // that only a leaderboard update added.
        _playerNames[index1] = _teamAssignments[key].playerName;
         _displayNames[index1] = _teamAssignments[key].displayName;
        _pedestalWidgets[index1].robotWidgetComponent.PlayerName.value = _playerNames[index1];
        _pedestalWidgets[index1].robotWidgetComponent.DisplayName.value = _displayNames[index1];
        _pedestalWidgets[index1].robotWidgetComponent.NumPlayersOnPedestal.value = num;
        bool userIsOwner = _teamAssignments[key].isMe;
        // The local player's widget gets IsMe only; IsMyTeam is set just for other players.
        if (userIsOwner)
          _pedestalWidgets[index1].robotWidgetComponent.IsMe.value = true;
        else
          _pedestalWidgets[index1].robotWidgetComponent.IsMyTeam.value = _teamAssignments[key].isMyTeam;
        ++index1;
      }
    }
    _screenView.refreshComponent.Refresh();
    return default(BackgroundData);
  }

  /// <summary>
  /// Assumes the main window view has been added by the time the game-done change fires.
  /// </summary>
  private void OnVictoryChanged(bool victory)
  {
    this._screenView.mainWindowComponent.victory.value = victory;
  }

  /// <summary>
  /// Both arguments are ignored; any confirm press builds and runs a session command.
  /// </summary>
  private void OnConfirmPressed(int id, bool pressed)
  {
    StartSessionCommand commandFromCache = this.CommandFactory.Build<StartSessionCommand>();
    commandFromCache.Execute();
  }

  private void OnVoteButtonPressed(int widgetId, bool pressed)
  {
    FasterReadOnlyList<VotingAfterBattleRobotVoteEntityView> votingWidgetEntityViews = this.GetEntityViewsDB().QueryEntityViews<VotingAfterBattleRobotVoteEntityView>();
    VotingAfterBattleRobotVoteEntityView entityView1 = this.GetEntityViewsDB().QueryEntityView<VotingAfterBattleRobotVoteEntityView>(widgetId);
    VoteType type = entityView1.robotVoteComponent.Type;
    int robotWidgetId = entityView1.robotVoteComponent.RobotWidgetID;
    VotingAfterBattleRobotWidgetEntityView entityView2 = this.GetEntityViewsDB().QueryEntityView<VotingAfterBattleRobotWidgetEntityView>(robotWidgetId);
    string str = entityView2.robotWidgetComponent.PlayerName.value;
    // A press sends +1 and a release -1 for the widget's vote type and player.
    this._voteEvent.SetVote(str, pressed ? 1 : -1, type);
    this.Broadcaster.RouteEvent(NetworkEvent.UpdateVotingAfterBattle, this._voteEvent);
    // A press disables same-type vote buttons on every other widget and a release re-enables them,
    // so this player holds at most one vote per type.
    for (int index = 0; index < votingWidgetEntityViews.Count; ++index)
    {
      if (votingWidgetEntityViews[index].ID != widgetId && votingWidgetEntityViews[index].robotVoteComponent.Type == type)
        votingWidgetEntityViews[index].robotVoteComponent.ButtonEnabled.value = !pressed;
    }
  }

  private void OnShowAnimationEnded(int id, bool ended)
  {
    // The counter lives on the window component and rises once per widget whose show animation
    // ends.
    _screenView.mainWindowComponent.numWidgetShowAnimationsEnded.value++;
    // Votes are flushed only when the count equals the pedestal count exactly; e.g. with 3
    // pedestals the third ended animation triggers it.
    if (_screenView.mainWindowComponent.numWidgetShowAnimationsEnded.value != _playerNames.Length)
      return;
    for (int index = 0; index < _pendingVotes.Count; ++index)
    {
      ShortcutHintEvent vote = _pendingVotes[index];
      ApplyVote(ref vote);
    }
    // Set after the replay, so votes arriving later go straight to ApplyVote.
    _widgetsReady = true;
  }

  private void SetMapVisibility()
  {
    IMapVisibilityState state = GetMapVisibilityState(this.GetEntityViewsDB());
    state.mapVisibility.value = MapVisibility.Good;
    state.isDefaultVisibility = false;
  }

  /// <summary>
  /// Takes the first BattleStatsEntityView, so at least one must exist when the screen opens.
  /// </summary>
  private static IMapVisibilityState GetMapVisibilityState(IEntityViewsDB entityViewsDB)
  {
    FasterReadOnlyList<BattleStatsEntityView> views = entityViewsDB.QueryEntityViews<BattleStatsEntityView>();
    BattleStatsEntityView view = views[0];
    IMapVisibilityState state = view.TeamComponent;
    return state;
  }
}

internal sealed class WeaponView : EntityView
{
  public WeaponViewComponent weaponViewComponent;
  public WeaponViewWidget widget;
}
