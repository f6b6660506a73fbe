/*
 * Checks that lobby and social server events, given to their handlers as Photon EventData, reach
 * event-bus subscribers with the expected parsed data. Heard wires a fresh binding context and
 * bus, drives the handler registered for a listener type, flushes the bus and returns the last
 * value a subscriber received. Some tests also seed or check static state in BattleStateStore and
 * ClientCache, and reset it in finally blocks so that later tests start clean.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Server.Account.Friends;
using Xunit;

public class ServerLobbyEventTests
{
    /// <summary>
    /// The handler is looked up by listener type in the context's handler table and called
    /// dynamically; the count check comes after Flush, so the data must have been delivered by the
    /// time the bus is flushed.
    /// </summary>
    static T Heard<TListener, T>(EventData eventData) where TListener : IEventListenerWithData<T>
    {
        var contextData = new LobbyAndSocialEventBindingContext();
        IEventBus bus = new ViewFactory(new ContextSource(contextData)).CreateEventBus();
        T heard = default(T);
        int count = 0;
        bus.Subscribe<TListener, T>(data => { heard = data; count++; }, null);
        dynamic handler = contextData.GetHandlers()[typeof(TListener)];
        handler.ReceiveEvent(eventData);
        bus.Flush();
        Assert.True(count > 0);
        return heard;
    }

    /// <summary>
    /// Each key is a numeric id that StringLookup.Get turns into a string; name, leader, team and
    /// generatedAvatar fill the varying entries, and team also sets a second entry to team * 10, so
    /// team 2 gives 20.
    /// </summary>
    internal static Hashtable Player(string name, string leader, int team, bool generatedAvatar)
    {
        var p = new Hashtable();
        object[] fields =
        {
            115383471, name, 115367071, null, 115367123, "title", 115367139, null, 115367153, null, 115366913, "id-" + name,
            115366931, "stats", 115366973, leader, 115366963, -1, 115366982, true, 115366999, new int[0], 115367009, "hi",
            115366797, 40, 115383458, false, 115383535, 3, 115366791, 2, 115366802, team, 115366821, team * 10,
            115366838, new Dictionary<int, int>(), 115366848, generatedAvatar,
        };
        // The loop steps by two, with fields[i] as the id and fields[i + 1] as its value, so the
        // array must keep an even length.
        for (int i = 0; i < fields.Length; i += 2)
            p[StringLookup.Get((int)fields[i])] = fields[i + 1];
        return p;
    }

    [Fact]
    public void EnterBattleEventParsesPlayersPartiesAndTheModeIntoTheBattleState()
    {
        Hashtable clanMember = Player("ben", "al", 1, false);
        clanMember[StringLookup.Get(115366875)] = "Clan";
        clanMember[StringLookup.Get(115366890)] = false;
        clanMember[StringLookup.Get(115366668)] = 4;
        var players = new[] { Player("al", "", 1, true), clanMember, Player("cara", "al", 1, false), Player("abe", "zed", 2, false) };
        var parameters = new Dictionary<byte, object>
        {
            { 6, "map" }, { 7, 3 }, { 8, "game" }, { 1, GameModeType.Pit }, { 40, "extra" }, { 25, false }, { 27, true },
            { 42, true }, { 5, players }, { 23, new Hashtable() },
        };
        try
        {
            JoinRequest join = Heard<MatchFoundEvent, JoinRequest>(new EventData { Parameters = parameters });

            Assert.Equal("al", join.players["al"].DisplayName);
            Assert.Equal(uint.MaxValue, join.players["al"].xpRank);
            // ben and cara name al as leader and share platoon 1 with him; abe's leader zed is not
            // among the players, so abe gets 0.
            Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { join.players["al"].platoonId, join.players["ben"].platoonId, join.players["cara"].platoonId, join.players["abe"].platoonId });
            // al's avatar is generated, so he has no avatar definition; cara's is not, and her
            // preset comes from her own entries.
            Assert.False(join.avatarDefinitions.ContainsKey("al"));
            Assert.Equal(3, join.avatarDefinitions["cara"].GetPresetIndex());
            Assert.Equal("Clan", join.clanInfos["ben"].ClanName);
            Assert.Equal(new GameModeKey(GameModeType.Pit, true, false), join.gameParameters.gameModeKey);
            Assert.Equal(-1, join.gameParameters.templateId);
            Assert.Same(join.players, BattleStateStore.players);
            Assert.Equal(new HashSet<int> { 1, 2 }, BattleStateStore.teamIds);
            Assert.Equal("map", BattleStateStore.mapName);
            Assert.True(BattleStateStore.isBrawl);

            // Parsing must fail once this entry is missing from the first player, which shows that
            // the entry is required.
            players[0].Remove(StringLookup.Get(115367071));
            Assert.ThrowsAny<Exception>(() => BattleDataHandler.ParseBattleData(parameters, DateTime.UtcNow));
        }
        finally
        {
            // BattleStateStore is static, so each field the event filled is cleared even when an
            // assertion fails.
            BattleStateStore.players = null;
            BattleStateStore.teamIds = null;
            BattleStateStore.avatarDefinitions = null;
            BattleStateStore.SetClanInfos(null);
            BattleStateStore.mapName = BattleStateStore.gameName = BattleStateStore.extraInfo = null;
            BattleStateStore.isBrawl = false;
            BattleStateStore.networkConfig = null;
        }
    }

    [Fact]
    public void ErrorInQueueEventTellsTheLobbyError()
    {
        var parameters = new Dictionary<byte, object> { { 21, (short)9 }, { 22, "no lobby" } };
        // Return code 9 with its message maps to the no-suitable-lobby error, and the message text
        // is not used as the result.
        Assert.Equal(LobbyError.strNoSuitableLobbyFound, Heard<AbandonEvent, LobbyError>(new EventData { Parameters = parameters }));
    }

    [Fact]
    public void FriendInviteEventAddsOrResetsTheSenderAsPending()
    {
        var known = new Friend("kim", "1", FriendInviteStatus.Accepted) { ClanName = "Old" };
        ClientCache.Friends = new List<Friend> { known };
        var status = new Hashtable { { StringLookup.iiz(115383458), true }, { StringLookup.iiz(115383535), 2 } };
        try
        {
            // kim is already a friend, so the event reuses that object, sets it back to pending
            // and online, and keeps its clan name because none is sent.
            var parameters = new Dictionary<byte, object> { { 1, "kim" }, { 75, "1" }, { 31, null }, { 2, true }, { 9, status } };
            var heard = Heard<FriendsChangedEvent, FriendInviteEventData>(new EventData { Parameters = parameters });
            Assert.Same(known, Assert.Single(heard.Friends));
            Assert.Equal(FriendInviteStatus.InvitePending, known.InviteStatus);
            Assert.True(known.IsOnline);
            Assert.Equal("Old", known.ClanName);

            // A sender not yet in the list is appended with the sent clan name and with preset 2
            // from the status table.
            parameters[1] = "lee";
            parameters[31] = "New";
            heard = Heard<FriendsChangedEvent, FriendInviteEventData>(new EventData { Parameters = parameters });
            Assert.Equal("lee", heard.FriendName);
            Assert.Equal(new object[] { "lee", FriendInviteStatus.InvitePending, "New", 2 },
                new object[] { heard.Friends[1].Name, heard.Friends[1].InviteStatus, heard.Friends[1].ClanName, heard.Friends[1].Avatar.GetPresetIndex() });

            // An invite that comes before the friend list has loaded starts the list.
            ClientCache.Friends = null;
            heard = Heard<FriendsChangedEvent, FriendInviteEventData>(new EventData { Parameters = parameters });
            Assert.Equal("lee", Assert.Single(heard.Friends).Name);
        }
        finally
        {
            // ClientCache is static, so the friend list is cleared for the tests that follow.
            ClientCache.Friends = null;
        }
    }

    [Fact]
    public void ClanInviteCancelledEventDropsTheNamedInvite()
    {
        var kept = new HeaderDto("1", "kept");
        ClientCache.ItemsByKey = new Dictionary<string, HeaderDto> { { "gone", new HeaderDto("2", "gone") }, { "kept", kept } };
        try
        {
            // Only the entry with the cancelled key leaves ItemsByKey, and the subscriber receives
            // the headers that remain.
            var heard = Heard<ClanInviteCancelledEvent, HeaderDto[]>(new EventData { Parameters = new Dictionary<byte, object> { { 31, "gone" } } });
            Assert.Same(kept, Assert.Single(heard));
            Assert.False(ClientCache.ItemsByKey.ContainsKey("gone"));
        }
        finally
        {
            // The static key table is cleared even when an assertion fails.
            ClientCache.ItemsByKey = null;
        }
    }
}
