/*
 * Drives the in-battle player statistics screen. It keeps one PlayerRow per player, fills the rows
 * from a stats service answer, and marks friends and clan tags from two more service answers.
 * Every change goes to a bound BattleStatsPlayerLayout by row index. A mode setter must run before
 * Bind, because Bind picks the header style from the mode and then starts the friend load, which
 * in turn starts the clan and stats loads. Team assignments from the event broadcaster attach
 * numeric player ids to rows by name, and stat updates find their row only by that id. Rows are
 * reordered in place by a stable bubble sort, after which every widget is rewritten by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Authentication;
using Simulation;
using SocialServiceLayer;
using Svelto.Command;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Utility;
using Console = Utility.Console;

/// <summary>
/// Holds a battle result. Its byte form carries only the slot and the end reason, one byte each,
/// while the player id list stays in memory only.
/// </summary>
internal sealed class BattleResultSnapshot : SerializableBase {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private List<int> playerIds;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int slot;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private GameEndReason endReason;

    public BattleResultSnapshot(byte[] data) : base(data) {
    }

    /// <summary>
    /// Copies the ids into a new list, so later changes to the caller's collection do not reach the
    /// snapshot.
    /// </summary>
    public BattleResultSnapshot(ICollection<int> ids, int slotIndex, GameEndReason reason) {
        SetPlayerIds(new List<int>(ids));
        SetSlot(slotIndex);
        SetEndReason(reason);
    }

    /// <summary>
    /// Writes the slot, then the end reason. Both are cast to byte, so only the low 8 bits survive:
    /// a slot of 260 reads back as 4.
    /// </summary>
    public override byte[] Serialize() {
        byte[] bytes;
        using (var memoryStream = new MemoryStream()) {
            using (var binaryWriter = new BinaryWriter(memoryStream)) {
                binaryWriter.Write((byte)GetSlot());
                binaryWriter.Write((byte)GetEndReason());
                bytes = memoryStream.ToArray();
            }
        }
        return bytes;
    }

    /// <summary>
    /// Reads the two bytes in the order Serialize wrote them. Data shorter than two bytes makes
    /// ReadByte throw EndOfStreamException.
    /// </summary>
    public override void Deserialize(byte[] data) {
        using (var memoryStream = new MemoryStream(data)) {
            using (var binaryReader = new BinaryReader(memoryStream)) {
                SetSlot(binaryReader.ReadByte());
                SetEndReason((GameEndReason)binaryReader.ReadByte());
            }
        }
    }

    private void SetPlayerIds(List<int> ids) {
        playerIds = ids;
    }

    public List<int> GetPlayerIds() {
        return playerIds;
    }

    private void SetSlot(int slotIndex) {
        slot = slotIndex;
    }

    public int GetSlot() {
        return slot;
    }

    private void SetEndReason(GameEndReason reason) {
        endReason = reason;
    }

    public GameEndReason GetEndReason() {
        return endReason;
    }
}

internal sealed partial class BattleStatsPresenter : IScreenState, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction,
                                                     IBattleStatsListener, IInitialize, Svelto.ES.Legacy.IComponent {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Texture2D atlasTexture;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IDictionary<string, Rect> atlasRects;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Texture2D iconTexture;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IDictionary<string, Rect> iconRects;

    /// <summary>
    /// Running sum per player id of the three battle-arena objective stats, built from deltas in
    /// OnStatUpdated. An entry is created on the first delta, and nothing in this class removes it.
    /// </summary>
    private readonly Dictionary<int, uint> objectiveTotals;

    /// <summary>
    /// Names whose friend status is Accepted. Rows built by LoadPlayers are marked as friends from
    /// this set.
    /// </summary>
    private readonly HashSet<string> acceptedFriends;

    /// <summary>
    /// Names whose status is InvitePending. ProcessFriendActionTask accepts for these names instead
    /// of sending a new invite.
    /// </summary>
    private readonly HashSet<string> receivedInvites;

    /// <summary>
    /// Names whose status is InviteSent. LoadPlayers sets each row's InviteSent flag from this set.
    /// </summary>
    private readonly HashSet<string> sentInvites;

    /// <summary>
    /// Row i is always shown by layout widget i. Sorting swaps rows and then rewrites every widget,
    /// so any index held across a sort must be looked up again.
    /// </summary>
    private readonly IList<PlayerRow> playerRows;

    private readonly IList<BattleStatsSortButtonView> sortButtons;

    /// <summary>
    /// Reused for each auto-decline message. Its length is reset to zero before every message.
    /// </summary>
    private readonly StringBuilder messageBuilder;

    private BattleStatsPlayerLayout playerLayout;

    private BattleEndState battleEndState;

    private IEventBus eventBus;

    /// <summary>
    /// None means the default ordering. RefreshSorting repeats whichever sort was last chosen,
    /// together with sortAscending.
    /// </summary>
    private InGameStatId sortStat;

    private ReadOnlyDictionary<string, ClanInfo> clans;

    private BattleStatsMode mode;

    /// <summary>
    /// Set by MarkClosing and cleared by FinishBattle. While it is set, IsInteractive returns false
    /// and leaves the layout alone.
    /// </summary>
    private bool isClosing;

    /// <summary>
    /// True only after a successful friend list answer. It stays false in Deathmatch and after a
    /// failed load, and it is passed to every widget update.
    /// </summary>
    private bool friendsLoaded;

    private bool sortAscending;

    /// <summary>
    /// Mode, end state and sort stat all start at None, so Bind only logs until a mode setter has
    /// run.
    /// </summary>
    public BattleStatsPresenter() {
        acceptedFriends = new HashSet<string>();
        receivedInvites = new HashSet<string>();
        objectiveTotals = new Dictionary<int, uint>();
        playerRows = new List<PlayerRow>();
        sentInvites = new HashSet<string>();
        sortButtons = new List<BattleStatsSortButtonView>();
        messageBuilder = new StringBuilder();
        mode = BattleStatsMode.None;
        battleEndState = BattleEndState.None;
        sortStat = InGameStatId.None;
    }

    [Inject]
    private NavigationService Navigation { get; set; }

    [Inject]
    private ColliderSet Colliders { get; set; }

    [Inject]
    private IPlayerIdentityMap PlayerIdentities { get; set; }

    [Inject]
    private BattleInfoService BattleInfo { get; set; }

    [Inject]
    private ICommandFactory CommandFactory { get; set; }

    [Inject]
    private IGameObjectFactory GameObjectFactory { get; set; }

    [Inject]
    private EventBroadcasterService EventBroadcaster { get; set; }

    [Inject]
    private AnswerServices Answers { get; set; }

    [Inject]
    private MessageBrokerFactory MessageBrokers { get; set; }

    [Inject]
    private IServiceHub ServiceHub { get; set; }

    public Texture2D GetAtlasTexture() {
        return atlasTexture;
    }

    private void SetAtlasTexture(Texture2D texture) {
        atlasTexture = texture;
    }

    public IDictionary<string, Rect> GetAtlasRects() {
        return atlasRects;
    }

    private void SetAtlasRects(IDictionary<string, Rect> rects) {
        atlasRects = rects;
    }

    public Texture2D GetIconTexture() {
        return iconTexture;
    }

    private void SetIconTexture(Texture2D texture) {
        iconTexture = texture;
    }

    public IDictionary<string, Rect> GetIconRects() {
        return iconRects;
    }

    private void SetIconRects(IDictionary<string, Rect> rects) {
        iconRects = rects;
    }

    /// <summary>
    /// Each call shows the layout and re-sorts the rows. Once the battle is over, it also sets the
    /// end state to Ended and tells the layout the game ended; nothing here sets the state back to
    /// None.
    /// </summary>
    public BackgroundData GetBackground() {
        playerLayout.Show();
        // OK is only usable once the battle is over. IsOverlayVisible uses the same rule.
        playerLayout.SetOKButtonEnabled(BattleInfo.IsBattleOver());
        RefreshSorting();
        if (BattleInfo.IsBattleOver()) {
            battleEndState = BattleEndState.Ended;
            playerLayout.GameEnded();
        }
        return BackgroundData.Default;
    }

    /// <summary>
    /// Returns true only when this call hid a layout that was visible. Two calls in a row give true
    /// and then false, because the first call hides the layout.
    /// </summary>
    public bool IsInteractive() {
        if (isClosing) {
            return false;
        }
        if (!playerLayout.IsVisible()) {
            return false;
        }
        playerLayout.Hide();
        return true;
    }

    /// <summary>
    /// Returns false until Bind has supplied a layout. After that it follows the active flag of the
    /// layout's GameObject.
    /// </summary>
    public bool IsBlocked() {
        if (playerLayout == null) {
            return false;
        }
        return playerLayout.gameObject.activeSelf;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public GuiScreens GetCurrentScreen() {
        return GuiScreens.BattleStatsScreen;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public TopBarStyle GetTopBarStyle() {
        return TopBarStyle.FullScreenInterface;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ShortCutMode GetShortcutMode() {
        return ShortCutMode.NoKeyboardInputAllowed;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool IsOverlayVisible() {
        return BattleInfo.IsBattleOver();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool IsMenuOpen() {
        return false;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool IsHudVisible() {
        return false;
    }

    public void SetInteractive(bool interactive) { }

    [System.Runtime.CompilerServices.SpecialName]
    public BattleEndState GetActiveCuq() {
        return battleEndState;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool IsLoading() {
        return true;
    }

    /// <summary>
    /// Hides the layout and picks the header style from the mode stored earlier; TeamDeathmatch and
    /// Deathmatch share one style. It then subscribes to friend events and starts the load chain
    /// that builds the rows.
    /// </summary>
    public void Bind(BattleStatsPlayerLayout layout) {
        playerLayout = layout;
        playerLayout.Hide();
        switch (mode) {
        case BattleStatsMode.None:
            Console.Log(StringLookup.Get(115416841));
            break;
        case BattleStatsMode.BattleArena:
            playerLayout.SetBattleArenaStyle();
            break;
        case BattleStatsMode.Pit:
            playerLayout.SetPitHeaderStyle();
            break;
        case BattleStatsMode.TeamDeathmatch:
        case BattleStatsMode.Deathmatch:
            playerLayout.SetTDMHeaderStyle();
            break;
        }
        SubscribeToFriendEvents();
        LoadFriends();
    }

    void IInitialize.OnDependenciesInjected() {
        // Pairs with the unregister call in OnFrameworkDestroyed. Both pass the same method group,
        // so the two delegates compare equal.
        EventBroadcaster.RegisterTeamAssignmentListener(OnTeamAssignment);
    }

    /// <summary>
    /// Resets each button as it is added, so none shows a direction before the player picks one.
    /// </summary>
    public void AddSortButton(BattleStatsSortButtonView sortButton) {
        sortButton.ResetSorting();
        sortButtons.Add(sortButton);
    }

    /// <summary>
    /// Called when one button takes over sorting. Every other registered button gets ResetSorting.
    /// </summary>
    public void ResetOtherSortButtons(BattleStatsSortButtonView activeButton) {
        foreach (var battleStatsSortButtonView in sortButtons) {
            if (battleStatsSortButtonView != activeButton) {
                battleStatsSortButtonView.ResetSorting();
            }
        }
    }

    public void MarkClosing() {
        isClosing = true;
    }

    public void NavigateToStatsScreen() {
        Navigation.ShowScreen(GuiScreens.BattleStatsScreen);
    }

    public void EnableNavigation() {
        Navigation.SetNavigationEnabled(true);
    }

    /// <summary>
    /// Linear search on the exact, case-sensitive name. The first match wins, and null is returned
    /// when no row matches.
    /// </summary>
    public PlayerRow FindPlayerByName(string playerName) {
        for (var i = 0; i < playerRows.Count; i++) {
            var row = playerRows[i];
            if (row.PlayerName == playerName) {
                return row;
            }
        }
        return null;
    }

    void IWaitForFrameworkInitialization.OnFrameworkInitialized() {
        BuildView();
    }

    /// <summary>
    /// Only the rows are cleared. The friend sets and objective totals keep their entries.
    /// </summary>
    void IWaitForFrameworkDestruction.OnFrameworkDestroyed() {
        EventBroadcaster.UnregisterTeamAssignmentListener(OnTeamAssignment);
        playerRows.Clear();
    }

    protected void BuildView() {
        GameObjectFactory.Build(StringLookup.Get(115416903));
    }

    /// <summary>
    /// Friend-change and invite-change events go to one handler, which reads the current status
    /// from the friend list in the event.
    /// </summary>
    private void SubscribeToFriendEvents() {
        eventBus = MessageBrokers.CreateEventBus();
        eventBus.Subscribe<FriendsChangedEvent, FriendInviteEventData>(OnFriendInviteEvent, null);
        eventBus.Subscribe<InviteChangedEvent, FriendInviteEventData>(OnFriendInviteEvent, null);
    }

    /// <summary>
    /// Finds the named friend in the event's list and acts only on Accepted or InvitePending; any
    /// other status, such as InviteSent, returns without change. A name missing from the list is
    /// logged as an error with the name attached.
    /// </summary>
    private void OnFriendInviteEvent(FriendInviteEventData eventData) {
        for (var i = 0; i < eventData.Friends.Count; i++) {
            if (eventData.Friends[i].Name == eventData.FriendName) {
                switch (eventData.Friends[i].InviteStatus) {
                case FriendInviteStatus.Accepted:
                    OnFriendAccepted(eventData.FriendName);
                    break;
                case FriendInviteStatus.InvitePending:
                    OnFriendInviteReceived(eventData.FriendName);
                    break;
                }
                return;
            }
        }
        var dictionary = new Dictionary<string, string>
                         {
                             {
                                 StringLookup.Get(115416914),
                                 eventData.FriendName
                             }
                         };
        DialogService.LogError(StringLookup.Get(115416935), User.Username, null, dictionary);
    }

    /// <summary>
    /// Deathmatch skips the friend request, so its rows are built with friendsLoaded false and no
    /// friend marks. In the other modes, both the success and the failure answer continue to
    /// LoadPlayers, so the rows are built either way.
    /// </summary>
    private void LoadFriends() {
        if (mode == BattleStatsMode.Deathmatch) {
            LoadPlayers();
        } else {
            var request =
                ((IServiceRequestFactory)Answers).Create<GetFriendsRequest>()
                                                 .SetAnswer(new ServiceAnswer<FriendList>(friendList => { OnFriendsLoaded(friendList.Friends); },
                                                                                          OnFriendsLoadFailed));
            request.Execute();
        }
    }

    /// <summary>
    /// Puts each friend into one of the three sets by status before LoadPlayers reads the sets to
    /// mark rows. Other statuses are ignored.
    /// </summary>
    private void OnFriendsLoaded(IEnumerable<Friend> friends) {
        foreach (var friend in friends) {
            switch (friend.InviteStatus) {
            case FriendInviteStatus.Accepted:
                acceptedFriends.Add(friend.Name);
                break;
            case FriendInviteStatus.InvitePending:
                receivedInvites.Add(friend.Name);
                break;
            case FriendInviteStatus.InviteSent:
                sentInvites.Add(friend.Name);
                break;
            }
        }
        friendsLoaded = true;
        LoadPlayers();
    }

    /// <summary>
    /// Shows the service error but still builds the rows, with friendsLoaded left false.
    /// </summary>
    private void OnFriendsLoadFailed(ServiceBehaviour behaviour) {
        DialogService.LogError(behaviour.errorTitle, behaviour.errorBody, null, null);
        LoadPlayers();
    }

    /// <summary>
    /// Starts the clans and stats requests together. Each stats record appends a new row without
    /// checking for an existing name, so running this twice would add a second copy of every
    /// player.
    /// </summary>
    private void LoadPlayers() {
        ((IServiceRequestFactory)ServiceHub).Create<GetClansRequest>()
                                            .SetAnswer(new ServiceAnswer<ReadOnlyDictionary<string, ClanInfo>>(OnClansLoaded))
                                            .Execute();
        var statsRequest = ((IServiceRequestFactory)ServiceHub).Create<GetStatsRequest>();
        statsRequest.SetAnswer(new ServiceAnswer<ReadOnlyDictionary<string, FriendRecord>>(
                                   records => {
                                       foreach (var keyValuePair in records) {
                                           AddPlayer(keyValuePair.Value.Name, keyValuePair.Value.DisplayName,
                                                     keyValuePair.Value.Flags, acceptedFriends.Contains(keyValuePair.Value.Name),
                                                     sentInvites.Contains(keyValuePair.Value.Name));
                                       }
                                       // The stats answer sets OK after adding the rows, using the
                                       // same battle-over rule as Show.
                                       playerLayout.SetOKButtonEnabled(BattleInfo.IsBattleOver());
                                   }));
        statsRequest.Execute();
    }

    private void OnClansLoaded(ReadOnlyDictionary<string, ClanInfo> clanInfos) {
        // Refreshes every row so clan tags appear on rows built before the clans answer.
        clans = clanInfos;
        RefreshAllPlayers();
    }

    /// <summary>
    /// Seeds ten stats at zero, so each widget shows every column from the start and a sort on any
    /// of these stats finds the key on every row. The row is appended, the layout gets a widget at
    /// the same index, and the refresh passes isNew true, so the new row's spectator flag is false.
    /// </summary>
    private void AddPlayer(string playerName, string displayName, int flags, bool isFriend, bool inviteSent) {
        var row = new PlayerRow();
        row.Stats.Add(InGameStatId.Kill, 0U);
        row.Stats.Add(InGameStatId.RobotDestroyed, 0U);
        row.Stats.Add(InGameStatId.KillAssist, 0U);
        row.Stats.Add(InGameStatId.DestroyedCubes, 0U);
        row.Stats.Add(InGameStatId.HealCubes, 0U);
        row.Stats.Add(InGameStatId.Score, 0U);
        row.Stats.Add(InGameStatId.Points, 0U);
        row.Stats.Add(InGameStatId.CurrentKillStreak, 0U);
        row.Stats.Add(InGameStatId.BestKillStreak, 0U);
        row.Stats.Add(InGameStatId.BattleArenaObjectives, 0U);
        row.PlayerName = playerName;
        row.DisplayName = displayName;
        row.Flags = flags;
        row.IsFriend = isFriend;
        row.InviteSent = inviteSent;
        playerRows.Add(row);
        playerLayout.AddWidget();
        RefreshPlayer(playerRows.Count - 1, true);
    }

    private void OnTeamAssignment(string playerName, int playerId, bool flagA, bool flagB) {
        // The display name comes from the identity map by numeric id, not from the broadcaster.
        var displayName = PlayerIdentities.GetDisplayName(playerId);
        var assignment = new TeamAssignmentEvent(playerId, playerName, displayName, flagA, flagB);
        UpdateTeamAssignment(ref assignment);
    }

    /// <summary>
    /// Links the row with the same name to the numeric id; if no such row exists yet, the id is not
    /// stored. Team colours and a re-sort run only when the assigned player is the one locked on.
    /// That re-sort uses the default order, descending, and replaces any stat sort the player
    /// chose.
    /// </summary>
    public void UpdateTeamAssignment(ref TeamAssignmentEvent assignment) {
        var index = IndexOfPlayer(assignment.playerName);
        if (index != -1) {
            playerRows[index].PlayerId = assignment.playerId;
        }
        if (Colliders.IsLockedOn(Simulation.Hardware.Weapons.TargetType.Player, assignment.playerId)) {
            UpdateTeamColours(assignment.playerId);
            SortByDefault(false);
        }
    }

    /// <summary>
    /// The three objective stats are merged into BattleArenaObjectives, using delta instead of
    /// value. For example, a capture delta of 2 followed by a protonium delta of 3 gives a total of
    /// 5, which is stored as the stat. Totals are keyed by id, so they build up even before a row
    /// carries that id, and the uint sum wraps on overflow.
    /// </summary>
    public void OnStatUpdated(int playerId, InGameStatId stat, uint value, uint delta, bool isFinal) {
        if (stat == InGameStatId.DestroyedProtoniumCubes || stat == InGameStatId.EqualiserDestroyedBattleArenaMode ||
            stat == InGameStatId.CapturePointBattleArenaMode) {
            stat = InGameStatId.BattleArenaObjectives;
            if (!objectiveTotals.ContainsKey(playerId)) {
                objectiveTotals.Add(playerId, 0U);
            }
            objectiveTotals[playerId] += delta;
            var total = objectiveTotals[playerId];
            UpdateStat(playerId, stat, total, isFinal);
        } else {
            UpdateStat(playerId, stat, value, isFinal);
        }
    }

    /// <summary>
    /// Once a stat arrives with isFinal true, it is locked and later values for it are ignored.
    /// When no row has the id, nothing is stored, but a visible layout is still re-sorted.
    /// </summary>
    private void UpdateStat(int playerId, InGameStatId stat, uint value, bool isFinal) {
        var row = FindPlayerById(playerId);
        if (row != null) {
            if (!row.StatLocked.TryGetValue(stat, out var locked) || !locked) {
                row.Stats[stat] = value;
                row.StatLocked[stat] = isFinal;
            }
        }
        if (playerLayout.IsVisible()) {
            RefreshSorting();
        }
    }

    /// <summary>
    /// Repeats the last chosen sort and direction.
    /// </summary>
    private void RefreshSorting() {
        if (sortStat == InGameStatId.None) {
            SortByDefault(sortAscending);
        } else {
            SortByStat(sortStat, sortAscending);
        }
    }

    public void RefreshAllPlayers() {
        for (var i = 0; i < playerRows.Count; i++) {
            RefreshPlayer(i, false);
        }
    }

    /// <summary>
    /// The first flag is true only for the row carrying the given id. The second comes from each
    /// row's own flags.
    /// </summary>
    private void UpdateTeamColours(int playerId) {
        for (var i = 0; i < playerRows.Count; i++) {
            playerLayout.SetTeamColour(i, playerRows[i].PlayerId == playerId, Colliders.IsLockTarget(playerRows[i].Flags));
        }
    }

    public bool IsSlotActive(int slot) {
        return Colliders.IsLockTarget(slot);
    }

    private void RefreshPlayer(int index, bool isNew) {
        // Only rows being refreshed again can be spectators; a row just added by AddPlayer is
        // never one.
        var spectator = !isNew && Colliders.IsLockTarget(playerRows[index].Flags);
        var playerName = playerRows[index].PlayerName;
        var displayName = playerRows[index].DisplayName;
        var clanTag = string.Empty;
        // The clans field is set asynchronously by OnClansLoaded, which is not ordered with the
        // stats answer. Rows refreshed before clans arrive show no clan tag until then.
        if (clans != null && clans.TryGetValue(playerName, out var clanInfo)) {
            // Wraps the clan name between two looked-up strings using a looked-up format. The tag
            // stays empty when clans have not arrived or the player has no entry.
            clanTag = string.Format(StringLookup.Get(115459837), StringLookup.Get(115401198), clanInfo.ClanName,
                                    StringLookup.Get(115400990));
        }
        // The final argument is true only in single-player TDM.
        playerLayout.UpdatePlayerWidget(index, Colliders.IsLockedOn(Simulation.Hardware.Weapons.TargetType.Player, playerRows[index].PlayerId),
                                        spectator, playerName, displayName, playerRows[index].IsFriend,
                                        playerRows[index].InviteSent, friendsLoaded, clanTag,
                                        GameModeService.GetGameModeType() == GameModeType.SinglePlayerTDM);
        // Every stat pair, including any added after seeding, is written to the widget's labels.
        foreach (var keyValuePair in playerRows[index].Stats) {
            playerLayout.SetStatsLabel(index, keyValuePair.Key, keyValuePair.Value);
        }
    }

    public void ProcessFriendAction(string friendName) {
        // Runs the coroutine on the task runner, so this returns before any request finishes.
        TaskRunnerExtensions.Run(ProcessFriendActionTask(friendName));
    }

    /// <summary>
    /// First fetches fresh stats to check whether the target declines invites; if so, only an error
    /// dialog is shown. Otherwise it accepts a pending invite or sends a new one. The local row
    /// changes right after Execute, not in the answer callback, so the screen shows the change even
    /// if the server later fails, and ShowServiceError then reports that failure. A failed stats
    /// fetch falls through to accept or invite.
    /// </summary>
    private IEnumerator ProcessFriendActionTask(string friendName) {
        var statsTask =
            IAnswerOnCompleteExt.AsTask<ReadOnlyDictionary<string, FriendRecord>>(
                ((IServiceRequestFactory)ServiceHub).Create<GetStatsRequest>());
        yield return statsTask;
        if (statsTask.succeeded && statsTask.result.ContainsKey(friendName) && statsTask.result[friendName].DeclinesFriendInvites) {
            var title = StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115383550));
            var reason =
                StringTableBase<StringTable>.Instance.GetString(SocialStringKeys.STR_SOCIAL_REASON_AUTO_DECLINED_FRIEND_OR_CLAN.ToString());
            messageBuilder.Length = 0;
            messageBuilder.Append(StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115417069)));
            messageBuilder.Append(StringLookup.Get(115417072));
            messageBuilder.Append(StringTableBase<StringTable>.Instance.GetReplaceString(StringLookup.Get(115397146),
                                                                                      StringLookup.Get(115397162), reason));
            ShowErrorDialog(new ErrorDialogData(title, messageBuilder.ToString()));
        } else if (receivedInvites.Contains(friendName)) {
            var acceptRequest = ((IServiceRequestFactory)Answers).Create<AcceptFriendRequest, string>(friendName);
            var request = acceptRequest.SetAnswer(new ServiceAnswer<IList<Friend>>(LogFriendAccepted, ShowServiceError));
            request.Execute();
            OnFriendAccepted(friendName);
        } else {
            var inviteRequest = ((IServiceRequestFactory)Answers).Create<InviteFriendRequest, string>(friendName);
            var request = inviteRequest.SetAnswer(new ServiceAnswer<IList<Friend>>(LogInviteSent, ShowServiceError));
            request.Execute();
            OnFriendInviteSent(friendName);
        }
    }

    private static void LogFriendAccepted(IList<Friend> friends) {
        Console.Log(StringLookup.Get(115416722));
    }

    private static void LogInviteSent(IList<Friend> friends) {
        Console.Log(StringLookup.Get(115416752));
    }

    private static void ShowServiceError(ServiceBehaviour behaviour) {
        ErrorDialogueService.ShowError(behaviour);
    }

    private static void ShowErrorDialog(ErrorDialogData data) {
        ErrorDialogueService.ShowDialogue(data, null);
    }

    /// <summary>
    /// Does nothing unless a row has this name, so sentInvites only holds names shown on screen.
    /// </summary>
    private void OnFriendInviteSent(string friendName) {
        var index = IndexOfPlayer(friendName);
        if (index != -1) {
            sentInvites.Add(friendName);
            playerRows[index].InviteSent = true;
            playerLayout.UpdateFriendStatus(index, false, true, friendsLoaded);
        }
    }

    /// <summary>
    /// Records the name only; no widget changes until an accept or invite follows.
    /// </summary>
    private void OnFriendInviteReceived(string friendName) {
        var index = IndexOfPlayer(friendName);
        if (index != -1) {
            receivedInvites.Add(friendName);
        }
    }

    /// <summary>
    /// Removes the name from both invite sets and marks the row as a friend with no pending invite.
    /// </summary>
    private void OnFriendAccepted(string friendName) {
        var index = IndexOfPlayer(friendName);
        if (index != -1) {
            sentInvites.Remove(friendName);
            receivedInvites.Remove(friendName);
            playerRows[index].InviteSent = false;
            playerRows[index].IsFriend = true;
            playerLayout.UpdateFriendStatus(index, true, false, friendsLoaded);
        }
    }

    /// <summary>
    /// Stores the stat and direction so RefreshSorting can repeat them. When descending, larger
    /// values come first: comparing 5 with 9 returns 1, so the pair swaps and 9 moves ahead. Equal
    /// values return 0 and keep their order.
    /// </summary>
    public void SortByStat(InGameStatId stat, bool ascending) {
        sortAscending = ascending;
        sortStat = stat;
        SortPlayers(delegate(PlayerRow first, PlayerRow second, bool isAscending, InGameStatId statId) {
                        if (first.Stats[statId] > second.Stats[statId]) {
                            int result;
                            if (isAscending) {
                                result = 1;
                            } else {
                                result = -1;
                            }
                            return result;
                        }
                        if (first.Stats[statId] < second.Stats[statId]) {
                            int result;
                            if (isAscending) {
                                result = -1;
                            } else {
                                result = 1;
                            }
                            return result;
                        }
                        return 0;
                    }, sortStat);
        RefreshAllPlayers();
    }

    /// <summary>
    /// Runs two passes. The first orders by name without regard to case and always A to Z, since it
    /// ignores the direction. The second groups rows by lock-target flag; because SortPlayers is
    /// stable, names stay in order within each group. When descending, lock-target rows come first.
    /// </summary>
    public void SortByDefault(bool ascending) {
        sortAscending = ascending;
        sortStat = InGameStatId.None;
        SortPlayers(delegate(PlayerRow first, PlayerRow second, bool isAscending, InGameStatId statId) {
                        return string.Compare(first.PlayerName, second.PlayerName, StringComparison.OrdinalIgnoreCase);
                    }, InGameStatId.None);
        SortPlayers(delegate(PlayerRow first, PlayerRow second, bool isAscending, InGameStatId statId) {
                        var firstActive = Colliders.IsLockTarget(first.Flags);
                        var secondActive = Colliders.IsLockTarget(second.Flags);
                        if (firstActive && !secondActive) {
                            int result;
                            if (isAscending) {
                                result = 1;
                            } else {
                                result = -1;
                            }
                            return result;
                        }
                        if (!firstActive && secondActive) {
                            int result;
                            if (isAscending) {
                                result = -1;
                            } else {
                                result = 1;
                            }
                            return result;
                        }
                        return 0;
                    }, InGameStatId.None);
        RefreshAllPlayers();
    }

    /// <summary>
    /// Bubble sort that swaps only when the comparison is above zero, so equal rows keep their
    /// order. Each pass ends at the last swap, for example [3,1,2] with a plain numeric compare:
    /// the first pass swaps at 1 and 2, giving [1,2,3] with lastSwap 2, and the second pass finds
    /// no swap and stops. Direction is read from the sortAscending field, so callers set it first.
    /// With zero or one rows, the loop body never runs and the sort stops at once.
    /// </summary>
    private void SortPlayers(FriendComparison comparison, InGameStatId stat) {
        var count = playerRows.Count;
        do {
            var lastSwap = 0;
            for (var i = 1; i <= count - 1; i++) {
                if (comparison(playerRows[i - 1], playerRows[i], sortAscending, stat) > 0) {
                    var row = playerRows[i - 1];
                    playerRows[i - 1] = playerRows[i];
                    playerRows[i] = row;
                    lastSwap = i;
                }
            }
            count = lastSwap;
        } while (count != 0);
    }

    public void FinishBattle() {
        // Clears the closing flag and turns navigation back on. It then shows the voting screen
        // for multiplayer games that are not custom games, and starts a new session in every other
        // case.
        isClosing = false;
        EnableNavigation();
        if (GameModeService.IsMultiplayer() && !GameModeService.IsCustomGame()) {
            Navigation.ShowScreen(GuiScreens.VotingAfterBattleScreen);
        } else {
            var command = CommandFactory.Build<StartSessionCommand>();
            command.Execute();
        }
    }

    /// <summary>
    /// Until this runs, all four atlas getters return null.
    /// </summary>
    internal void SetAtlases(Texture2D atlas, IDictionary<string, Rect> atlasRectangles, Texture2D icons,
                             IDictionary<string, Rect> iconRectangles) {
        SetAtlasTexture(atlas);
        SetAtlasRects(atlasRectangles);
        SetIconTexture(icons);
        SetIconRects(iconRectangles);
    }

    /// <summary>
    /// Returns the first row whose PlayerId equals the given id, or null when none does.
    /// </summary>
    private PlayerRow FindPlayerById(int playerId) {
        for (var i = 0; i < playerRows.Count; i++) {
            var row = playerRows[i];
            if (row.PlayerId == playerId) {
                return row;
            }
        }
        return null;
    }

    /// <summary>
    /// Same search as FindPlayerByName, but it returns the index, or -1 when no row matches.
    /// </summary>
    private int IndexOfPlayer(string playerName) {
        for (var i = 0; i < playerRows.Count; i++) {
            var row = playerRows[i];
            if (row.PlayerName == playerName) {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// The mode setters only store the mode, which takes effect at the next Bind.
    /// </summary>
    public void SetBattleArenaMode() {
        mode = BattleStatsMode.BattleArena;
    }

    public void SetPitMode() {
        mode = BattleStatsMode.Pit;
    }

    public void SetTeamDeathmatchMode() {
        mode = BattleStatsMode.TeamDeathmatch;
    }

    public void SetDeathmatchMode() {
        mode = BattleStatsMode.Deathmatch;
    }

    /// <summary>
    /// Returns a value above zero when the first row should come after the second. It takes the
    /// direction and stat, so one signature serves both the stat and the default sorts.
    /// </summary>
    private delegate int FriendComparison(PlayerRow first, PlayerRow second, bool ascending, InGameStatId stat);
}

/// <summary>
/// Holds a start and end fixed at construction. Nothing checks that start is not above end.
/// </summary>
internal sealed class IntRange {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int start;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int end;

    public IntRange(int startValue, int endValue) {
        SetStart(startValue);
        SetEnd(endValue);
    }

    public int GetStart() {
        return start;
    }

    private void SetStart(int value) {
        start = value;
    }

    public int GetEnd() {
        return end;
    }

    private void SetEnd(int value) {
        end = value;
    }
}

/// <summary>
/// Groups the player, stats and map visibility components of one entity.
/// </summary>
internal sealed class BattleStatsEntityView : Svelto.ECS.EntityView {
    public IBattleStatsPlayerComponent PlayerComponent;

    public IBattleStatsComponent StatsComponent;

    public IMapVisibilityState TeamComponent;
}

/// <summary>
/// Keeps friend records keyed by name, compared without regard to case.
/// </summary>
internal abstract class FriendRecordStore {
    protected Dictionary<string, FriendRecord> friendsByName = new Dictionary<string, FriendRecord>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Returns the dictionary's live values view, not a copy, and logs on every call.
    /// </summary>
    public ICollection<FriendRecord> GetFriendValues() {
        Console.Log(StringLookup.Get(115404185));
        return friendsByName.Values;
    }

    /// <summary>
    /// Returns the store's own dictionary, so edits by the caller change the store.
    /// </summary>
    public Dictionary<string, FriendRecord> GetFriendsByName() {
        return friendsByName;
    }

    /// <summary>
    /// Returns a copy, so later changes to the store do not affect the list.
    /// </summary>
    public List<FriendRecord> GetFriendList() {
        return new List<FriendRecord>(friendsByName.Values);
    }

    /// <summary>
    /// Throws through FindFriend for an unknown name, and casts the flags to uint.
    /// </summary>
    public uint GetFriendFlags(string friendName) {
        return (uint)FindFriend(friendName).Flags;
    }

    public int GetFriendLevel(string friendName) {
        return FindFriend(friendName).Level;
    }

    /// <summary>
    /// Builds a new dictionary from the given records. A reference taken earlier from
    /// GetFriendsByName still points to the old one.
    /// </summary>
    public virtual void ReplaceFriends(ReadOnlyDictionary<string, FriendRecord> friends) {
        friendsByName = new Dictionary<string, FriendRecord>(friends);
    }

    /// <summary>
    /// A name that is not present throws an Exception with the name appended to the message.
    /// </summary>
    protected FriendRecord FindFriend(string friendName) {
        if (friendsByName.TryGetValue(friendName, out var result)) {
            return result;
        }
        throw new Exception(StringLookup.Get(115404210) + friendName);
    }
}
