/*
 * Checks server request types. Each test passes a request, an operation code and an answer
 * dictionary to ServerPhoton.Run, where a null answer stands for no server reply. It then reads
 * what was sent from ServerPhoton.Sent and checks the task's result, success flag or error
 * behaviour. Several tests seed or clear static caches (ClientCache, ImageCache) and reset them in
 * finally blocks, because later runs of the same request are expected to be answered from those
 * caches without sending anything. ServerPhoton.Peer.OperationsSent is compared before and after a
 * run to prove that nothing went out.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;
using Xunit;

public class ServerRequestTests
{
    /// <summary>
    /// Shared by all tests; Create&lt;TRequest, TData&gt;(value) builds a request with that value
    /// already injected, and Create&lt;TRequest&gt;() builds one with nothing injected.
    /// </summary>
    static readonly ServiceRequestFactoryImpl Factory = new ServiceRequestFactoryImpl();

    /// <summary>
    /// Builds an answer or parameter dictionary from alternating keys and values, so P(54,
    /// "slot-7") gives {54: "slot-7"}; arguments must come in pairs, and each key must fit in a
    /// byte or Convert.ToByte throws.
    /// </summary>
    static Dictionary<byte, object> P(params object[] keysAndValues)
    {
        var parameters = new Dictionary<byte, object>();
        for (int i = 0; i < keysAndValues.Length; i += 2)
            parameters[Convert.ToByte(keysAndValues[i])] = keysAndValues[i + 1];
        return parameters;
    }

    [Fact]
    public void ValueRequestsSendTheirInjectedValueUnderTheirKey()
    {
        var cpu = Factory.Create<CpuLimitRequest, int>(1750);
        // An empty answer is enough for these value requests to succeed, since they read nothing
        // back; the check is only on the injected value sent under key 94.
        Assert.True(ServerPhoton.Run(cpu, 101, P()).succeeded);
        Assert.Equal(1750, ServerPhoton.Sent[94]);

        var setInt = Factory.Create<SetIntValueRequest, int>(3);
        Assert.True(ServerPhoton.Run(setInt, 100, P()).succeeded);
        Assert.Equal(3, ServerPhoton.Sent[94]);

        var name = Factory.Create<NameRequest, string>("bot");
        Assert.True(ServerPhoton.Run(name, 59, P()).succeeded);
        Assert.Equal("bot", ServerPhoton.Sent[22]);

        var names = Factory.Create<NameListRequest, List<string>>(new List<string> { "a", "b" });
        Assert.True(ServerPhoton.Run(names, 22, P()).succeeded);
        Assert.Equal(new[] { "a", "b" }, ServerPhoton.Sent[50]);

        var nickname = Factory.Create<SetNicknameRequest, string>("nick");
        Assert.True(ServerPhoton.Run(nickname, 67, P()).succeeded);
        Assert.Equal("nick", ServerPhoton.Sent[77]);
    }

    [Fact]
    public void NoServerFailsWithTheServerErrorAndItsMessage()
    {
        var cpu = Factory.Create<CpuLimitRequest, int>(1);
        // A null answer means no server, and the failure is expected to carry the server-error
        // reason plus PhotonPeer's own no-server code and message.
        TaskService plain = ServerPhoton.Run(cpu, 101, null);
        Assert.False(plain.succeeded);
        Assert.Equal(ServiceReasonCode.STR_REASON_CODE_SERVER_ERROR, plain.behaviour.reasonID);
        Assert.Equal(PhotonPeer.NoServerReturnCode, plain.behaviour.errorCode);
        Assert.Equal(PhotonPeer.NoServerMessage, plain.behaviour.serverReason);

        var slot = new SlotIdentifierRequest();
        // The typed task counts as done even though it failed, while the request object itself
        // stays not done.
        TaskService<UniqueSlotIdentifier> withResult = ServerPhoton.Run(slot, 177, null);
        Assert.True(withResult.isDone);
        Assert.False(withResult.succeeded);
        Assert.False(slot.isDone);
    }

    [Fact]
    public void SlotIdentifierRequestReadsTheSlotIdAndIsDone()
    {
        var slot = new SlotIdentifierRequest();
        var task = ServerPhoton.Run(slot, 177, P(54, "slot-7"));
        Assert.Equal("slot-7", task.result.slotId);
        Assert.True(slot.isDone);

        var badSlot = new SlotIdentifierRequest();
        // An int where the slot id string is expected at key 54 makes the run fail and leaves the
        // request not done.
        Assert.False(ServerPhoton.Run(badSlot, 177, P(54, 7)).succeeded);
        Assert.False(badSlot.isDone);
    }

    [Fact]
    public void JoinRoomRequestSendsTheRoomIdAndReturnsTheRoomAnswer()
    {
        var room = new RoomResponseData();
        // Built through the marker interface with the room data injected; the room id goes out
        // under 183, and the answer object at 168 comes back as the very same instance.
        var request = Factory.Create<IServiceRequestMarker, RoomRequestData>(new RoomRequestData("room-1"));
        var task = ServerPhoton.Run(request, 150, P(168, room));
        Assert.Same(room, task.result);
        Assert.Equal("room-1", ServerPhoton.Sent[183]);
    }

    [Fact]
    public void LobbyRequestSendsTheLobbyTypeAndReadsTheLobby()
    {
        var lobby = new LobbyData("eu", "addr");
        var request = Factory.Create<LobbyRequest>();
        // The lobby type has to be submitted before the run, because it is what gets sent under
        // key 134.
        request.SubmitLobbyType(LobbyType.CustomGame);
        var task = ServerPhoton.Run(request, 102, P(111, lobby));
        Assert.Same(lobby, task.result);
        Assert.Equal(LobbyType.CustomGame, ServerPhoton.Sent[134]);
    }

    [Fact]
    public void FriendListRequestMatchesStatusesByNameThenServesTheCacheUntilAForcedReload()
    {
        var alice = new Friend("alice", "1", FriendInviteStatus.Accepted);
        var bob = new Friend("bob", "2", FriendInviteStatus.Accepted);
        // Both status entries name bob; the test expects bob's avatar to take preset 3 from the
        // first entry, not 9 from the second, and alice has no entry so her avatar stays null.
        var statuses = new[]
        {
            new Hashtable { { "n", "bob" }, { "ptd", true }, { "ps", 3 } },
            new Hashtable { { "n", "bob" }, { "ptd", false }, { "ps", 9 } },
        };
        // Clearing the cache first makes the first run go to the server instead of returning a
        // leftover list.
        ClientCache.Friends = null;
        try
        {
            var task = ServerPhoton.Run(Factory.Create<GetFriendsRequest>(), 4, P(5, new[] { alice, bob }, 76, statuses));
            Assert.Equal(new[] { alice, bob }, task.result.Friends);
            Assert.Null(alice.Avatar);
            Assert.True(bob.Avatar.UsesCustomAvatar());
            Assert.Equal(3, bob.Avatar.GetPresetIndex());

            int sent = ServerPhoton.Peer.OperationsSent;
            // With no server answer the request still yields both friends, and the unchanged send
            // count shows they came from ClientCache.Friends.
            Assert.Equal(2, ServerPhoton.Run(Factory.Create<GetFriendsRequest>(), 4, null).result.Friends.Count);
            Assert.Equal(sent, ServerPhoton.Peer.OperationsSent);

            var forced = Factory.Create<GetFriendsRequest>();
            // Marking the request shared forces a reload; with no server it fails and is expected
            // to leave the cache null.
            forced.SetIsShared(true);
            Assert.False(ServerPhoton.Run(forced, 4, null).succeeded);
            Assert.Null(ClientCache.Friends);
        }
        finally
        {
            ClientCache.Friends = null;
        }
    }

    [Fact]
    public void AcceptFriendRequestMarksTheNamedFriendAcceptedWithItsOnlineState()
    {
        var carl = new Friend("carl", "3", FriendInviteStatus.InvitePending);
        var dana = new Friend("dana", "4", FriendInviteStatus.InvitePending);
        // The request works on this seeded list: it updates the named entry in place and returns
        // the list in its original order.
        ClientCache.Friends = new List<Friend> { carl, dana };
        try
        {
            // The name goes out under key 1, and the answer's key 2 (true) becomes dana's online
            // state; carl is left pending.
            var task = ServerPhoton.Run(Factory.Create<AcceptFriendRequest, string>("dana"), 1, P(2, true));
            Assert.Equal("dana", ServerPhoton.Sent[1]);
            Assert.Equal(new[] { carl, dana }, task.result);
            Assert.Equal(FriendInviteStatus.Accepted, dana.InviteStatus);
            Assert.True(dana.IsOnline);
            Assert.Equal(FriendInviteStatus.InvitePending, carl.InviteStatus);
        }
        finally
        {
            ClientCache.Friends = null;
        }
    }

    [Fact]
    public void CubeTypesRequestBuildsTheTableKeyedByIdAndCachesItUntilCleared()
    {
        var props = new Hashtable { { "cpu", 5 } };
        ImageCache.cubeTypes = null;
        try
        {
            // The string key "42" is expected to become CubeTypeID(42), with the properties
            // hashtable kept by reference.
            var data = new Dictionary<string, Hashtable> { { "42", props } };
            var task = ServerPhoton.Run(Factory.Create<ICubeTypesRequest>(), 2, P(1, data));
            Assert.Same(props, task.result[new CubeTypeID(42)].properties);

            int sent = ServerPhoton.Peer.OperationsSent;
            // Built directly rather than through the factory and typed as the override interface;
            // it is answered from the cache filled by the previous run, so nothing is sent.
            IParameterOverrideRequest cached = new CubeTypesRequest();
            Assert.True(ServerPhoton.Run(cached, 2, null).result.ContainsKey(new CubeTypeID(42)));
            Assert.Equal(sent, ServerPhoton.Peer.OperationsSent);
            // This request type refuses an override by throwing a plain Exception.
            Assert.Throws<Exception>(() => cached.SetOverride(null));

            // Execute through this interface empties ImageCache.cubeTypes.
            cached.Execute();
            Assert.Null(ImageCache.cubeTypes);
        }
        finally
        {
            ImageCache.cubeTypes = null;
        }
    }

    [Fact]
    public void RoomListRequestParsesTheTimingsAndCachesThemUntilCleared()
    {
        // Keys come from StringLookup; the double 2.5 is expected as the float timeout and the int
        // 7 as the uint version.
        var timings = new Hashtable { { StringLookup.iiz(115446611), 2.5 }, { StringLookup.iiz(115446645), 7 } };
        ImageCache.roomTimingData = null;
        try
        {
            IMrRequest request = Factory.Create<IMrRequest>();
            var task = ServerPhoton.Run(request, 51, P(61, timings));
            Assert.Equal(2.5f, task.result.timeout);
            Assert.Equal(7u, task.result.version);
            // A no-server run returns the very same cached timing object.
            Assert.Same(task.result, ServerPhoton.Run(Factory.Create<IMrRequest>(), 51, null).result);

            // Execute3 drops the cached timings, so the next no-server run has nothing to return
            // and fails.
            request.Execute3();
            Assert.False(ServerPhoton.Run(Factory.Create<IMrRequest>(), 51, null).succeeded);
        }
        finally
        {
            ImageCache.roomTimingData = null;
        }
    }

    [Fact]
    public void VoteThresholdsRequestParsesEachVoteTypeAndFailsWhenOneIsMissing()
    {
        // Keys come from StringLookup; the threshold arrives as the string "12" and is expected as
        // the int 12.
        var entry = new Dictionary<string, object>
        {
            { StringLookup.Get(115383471), "gold" }, { StringLookup.Get(115377852), "Gold" },
            { StringLookup.Get(115440092), "best" }, { StringLookup.Get(115440080), "12" },
        };
        // Keyed by the vote type's name, with an array of entries as the value.
        var data = new Dictionary<string, object> { { VoteType.BestLooking.ToString(), new object[] { entry } } };
        var request = new VoteThresholdsRequest();
        var task = ServerPhoton.Run(request, 169, P(203, data));
        ThresholdData threshold = Assert.Single(task.result[VoteType.BestLooking]);
        Assert.Equal(new object[] { "gold", "Gold", "best", 12 }, new object[] { threshold.name, threshold.title, threshold.description, threshold.threshold });
        Assert.True(request.isDone);

        var missing = new VoteThresholdsRequest();
        // An empty dictionary lacks the BestLooking entry, so the whole request fails and stays
        // not done.
        Assert.False(ServerPhoton.Run(missing, 169, P(203, new Dictionary<string, object>())).succeeded);
        Assert.False(missing.isDone);
    }

    [Fact]
    public void MapListOperationReadsBothMapsAndTheExpiry()
    {
        // Parallel arrays, one element per map: element 0 of each ("x", 1, SuddenDeath, true)
        // describes the first map and element 1 ("y", 2, Pit, false) the second; 900L is the
        // expiry.
        var answer = P(78, new[] { "x", "y" }, 66, new[] { 1, 2 }, 136, new[] { (int)GameModeType.SuddenDeath, (int)GameModeType.Pit },
            37, new[] { true, false }, 145, 900L);
        var task = ServerPhoton.Run(Factory.Create<IBkvServiceRequest>(), 24, answer);
        Assert.Equal(900L, task.result.expiration);
        Assert.Equal("x", task.result.CurrentSelection.mapName);
        Assert.Equal(GameModeType.SuddenDeath, task.result.PrimaryColors.gameModeType);
        Assert.True(task.result.PrimaryColors.ownedByDev);
        Assert.Equal("y", task.result.SecondaryColors.mapName);
        Assert.Equal((EventSystem.DataStructures.MapVisibility)2, task.result.SecondaryColors.visibility);
        Assert.Equal(GameModeType.Pit, task.result.SecondaryColors.gameModeType);

        // Only a names array with one entry is given, so the request fails.
        Assert.False(ServerPhoton.Run(Factory.Create<IBkvServiceRequest>(), 24, P(78, new[] { "x" })).succeeded);
    }

    [Fact]
    public void LevelTextRequestSendsTheSourceBytesWithTheResourceTextAndReadsTheVerdict()
    {
        var source = new LevelSource(5, "bot", "fast", null);
        // The source is sent as its byte form under 101 with an empty string under 99, and the
        // boolean verdict is read from answer key 103.
        var task = ServerPhoton.Run(Factory.Create<IBoolRequest, LevelSource>(source), 96, P(103, true));
        Assert.True(task.result);
        Assert.Equal(source.ToBytes(), ServerPhoton.Sent[101]);
        Assert.Equal(string.Empty, ServerPhoton.Sent[99]);
    }

    [Fact]
    public void LoginRequestReadsTheServerFlag()
    {
        // The result is simply the boolean at answer key 28.
        Assert.True(ServerPhoton.Run(Factory.Create<LoginRequest>(), 15, P(28, true)).result);
        Assert.False(ServerPhoton.Run(Factory.Create<LoginRequest>(), 15, P(28, false)).result);
    }

    [Fact]
    public void SetPlayerStatsRequestSendsTheStatusAndReadsStatusAndFlags()
    {
        // The status value 4 goes out under key 94; the answer hashtable under 96 supplies the
        // account status 2 and flags 6 by StringLookup keys.
        var stats = new Hashtable { { StringLookup.Get(115430814), 2 }, { StringLookup.Get(115430829), 6 } };
        var task = ServerPhoton.Run(Factory.Create<SetPlayerStatsRequest, int>(4), 91, P(96, stats));
        Assert.Equal(4, ServerPhoton.Sent[94]);
        Assert.Equal(2, task.result.AccountStatus);
        Assert.Equal(6, task.result.AccountFlags);
    }

    [Fact]
    public void ItemUpdateRequestSendsTheItemWithVisibilityInvertedFromHidden()
    {
        var item = new NonActivatableItemDescriptor(ItemCategory.Hover, ItemSize.T1);
        var request = new ItemUpdateRequest();
        // The dependency marks the item hidden (true), and the test expects visible=false under
        // key 10, next to its type id, the 3, its item id and the slot name.
        request.Inject(new ItemUpdateDependency(item, true, 3, "slot"));
        Assert.True(ServerPhoton.Run(request, 7, P()).succeeded);
        Assert.Equal(item.typeId, ServerPhoton.Sent[9]);
        Assert.Equal(false, ServerPhoton.Sent[10]);
        Assert.Equal(3, ServerPhoton.Sent[11]);
        Assert.Equal(item.itemId, ServerPhoton.Sent[2]);
        Assert.Equal("slot", ServerPhoton.Sent[7]);
    }

    [Fact]
    public void PromotionRequestReadsAllTenFields()
    {
        // Keys with their values; the 2 under 124 is expected as PromotionResultCode 2, and "data"
        // injected into the request goes out under 122.
        var answer = P(123, true, 124, 2, 125, true, 126, 0.5f, 127, "t", 128, "d", 133, "i", 208, "r", 4, true, 86, 99L);
        var request = new PromotionRequest();
        request.Inject("data");
        PromotionResult result = ServerPhoton.Run(request, 107, answer).result;
        Assert.Equal("data", ServerPhoton.Sent[122]);
        Assert.Equal(new object[] { true, (PromotionResultCode)2, true, 0.5f, "t", "d", "i", "r", true, 99L },
            new object[] { result.succeeded, result.resultCode, result.promoted, result.progress, result.title, result.description, result.iconName, result.rewardName, result.hasReward, result.timestamp });
    }

    [Fact]
    public void AccountInfoComesFromTheCacheUnlessMarkedAndAFailureAnswersNoSession()
    {
        ClientCache.session = null;
        try
        {
            // An unmarked request is expected to answer from the empty session cache, so the
            // result is null even though an answer is supplied.
            Assert.Null(ServerPhoton.Run(new GetAccountInfoRequest(), 19, P(19, "unused", 75, "p", 13, true, 14, 1)).result);

            var marked = new GetAccountInfoRequest();
            marked.MarkCached();
            // A marked request reads the answer; the result is expected to be a different object
            // from what ends up in ClientCache.session, and a later unmarked no-server request
            // still gets a non-null result.
            var fetched = ServerPhoton.Run(marked, 19, P(19, "ticket", 75, "p", 13, true, 14, 1));
            Assert.NotNull(fetched.result);
            Assert.NotSame(ClientCache.session, fetched.result);
            Assert.NotNull(ServerPhoton.Run(new GetAccountInfoRequest(), 19, null).result);

            var failing = new GetAccountInfoRequest();
            failing.MarkCached();
            // With no server a marked request still reports success, but it returns null and
            // clears the session cache.
            var failed = ServerPhoton.Run(failing, 19, null);
            Assert.True(failed.succeeded);
            Assert.Null(failed.result);
            Assert.Null(ClientCache.session);
        }
        finally
        {
            ClientCache.session = null;
        }
    }

    [Fact]
    public void ImageDataRequestCachesUnderTheReturnedPlayerIdAndAnswersFromThere()
    {
        byte[] inventory = { 1 }, hash = { 2 };
        // The answer names player 8 although 7 was requested, and the caches are expected to use
        // the returned id: nothing is stored under 7.
        var data = new Hashtable { { "plyrId", 8 }, { "eInv", inventory }, { "managementHash", hash } };
        try
        {
            var task = ServerPhoton.Run(Factory.Create<ImageDataRequest, int>(7), 87, P(95, data));
            Assert.Equal(7, ServerPhoton.Sent[94]);
            Assert.Same(inventory, task.result.EncryptedInventory);
            Assert.False(ImageCache.encryptedAvatarCache.ContainsKey(7));

            // A request for player 8 with no server is answered from the entry stored by the
            // previous run.
            var cached = ServerPhoton.Run(Factory.Create<ImageDataRequest, int>(8), 87, null);
            Assert.Same(hash, cached.result.ManagementHash);

            IIntServiceRequest forced = Factory.Create<ImageDataRequest, int>(8);
            // Execute2 makes the request skip the cache, so with no server it fails.
            forced.Execute2();
            Assert.False(ServerPhoton.Run(forced, 87, null).succeeded);
        }
        finally
        {
            ImageCache.encryptedAvatarCache.Clear();
            ImageCache.managementHashCache.Clear();
        }
    }

    [Fact]
    public void QueueJoinRequestSendsTheJoinDataAndNamesTheLobbyErrorOnFailure()
    {
        var data = new QueueJoinData(new ClientStore("p1", true, false, 2), 5, LobbyType.QuickPlay, 2, true, "mapmode");
        // The answer gives queue position 4 under key 13; the join data's fields are expected
        // under keys 2, 3, 4, 14, 30 and 41.
        var task = ServerPhoton.Run(Factory.Create<QueueJoinRequest, QueueJoinData>(data), 0, P(13, 4, 17, 1.5));
        Assert.Equal(4, task.result.GetQueuePosition());
        Assert.Equal(new object[] { "p1", 5, LobbyType.QuickPlay, 2, true, "mapmode" },
            new[] { ServerPhoton.Sent[2], ServerPhoton.Sent[3], ServerPhoton.Sent[4], ServerPhoton.Sent[14], ServerPhoton.Sent[30], ServerPhoton.Sent[41] });

        var refused = Factory.Create<QueueJoinRequest, QueueJoinData>(data).AsTask();
        // Answer registers the reply and runs Execute; return code 9 is expected to become the
        // no-suitable-lobby reason string with no reason code.
        ServerPhoton.Answer(0, P(), refused.Execute, returnCode: 9);
        Assert.False(refused.succeeded);
        Assert.Equal(ServiceReasonCode.STR_REASON_CODE_NONE, refused.behaviour.reasonID);
        Assert.Equal("strNoSuitableLobbyFound", refused.behaviour.serverReason);
    }

    [Fact]
    public void ClanFinalizeRequestCachesTheClanItemsAndLeavesTheCachesOnABadAnswer()
    {
        // Chooses the hashtable key that item definitions read their name from, so the "name"
        // entry below yields "shield".
        ItemDefinition.SetNameKey("name");
        try
        {
            var items = new[] { new Hashtable { { "name", "shield" } } };
            var answer = P(36, items, 51, 2.5f, 31, "Wolves", 32, "desc", 34, SocialServiceLayer.ClanType.Open);
            var request = Factory.Create<ClanFinalizeRequest>();
            // Only this first, shared run is expected to fill ClientCache.ItemsByName and
            // cachedValue; ItemsByKey stays empty.
            request.SetIsShared(true);
            ClanUpdateResult result = ServerPhoton.Run(request, 36, answer).result;
            Assert.Equal("Wolves", result.clanInfo.ClanName);
            Assert.Equal(1, result.clanInfo.MemberCount);
            Assert.Equal(2.5f, ClientCache.cachedValue);
            Assert.Equal("shield", ClientCache.ItemsByName["shield"].Name);
            Assert.Empty(ClientCache.ItemsByKey);

            // A duplicated item and a new value 9f make the second run fail, and cachedValue keeps
            // 2.5 from the first run.
            answer[36] = new[] { items[0], items[0] };
            answer[51] = 9f;
            Assert.False(ServerPhoton.Run(Factory.Create<ClanFinalizeRequest>(), 36, answer).succeeded);
            Assert.Equal(2.5f, ClientCache.cachedValue);
        }
        finally
        {
            ItemDefinition.SetNameKey(null);
            ClientCache.ItemsByName = null;
            ClientCache.ItemsByKey = null;
            ClientCache.cachedValue = null;
        }
    }

    /// <summary>
    /// A minimal PhotonRequest with operation code 240, result key 1 and retryable error code 5,
    /// used to test sharing and the error paths.
    /// </summary>
    sealed class SharedCount : PhotonRequest<int>, IShareableRequest
    {
        public SharedCount() : base("count", "server", 0) { }
        protected override byte OperationCode() { return 240; }
        protected override byte ResultParameterKey() { return 1; }
        protected override short RetryableErrorCode() { return 5; }
        protected override string ErrorLabel() { return "count"; }
        protected override ConnectionInfo CreateRequestBody() { return new ConnectionInfo("address", "name"); }
        protected override OperationRequest CreateOperationRequest() { return new OperationRequest(); }
        /// <summary>
        /// Reads the int at key 1; the base class is expected to fail before this when that key is
        /// absent.
        /// </summary>
        protected override int _ComposeResult(OperationResponse response) { return (int)response.Parameters[1]; }
    }

    [Fact]
    public void ShareablePhotonRequestsShareOneSendAndFailOnErrorCodesOrAMissingResult()
    {
        TaskService<int> first = new SharedCount().AsTask(), second = new SharedCount().AsTask();
        int sent = ServerPhoton.Peer.OperationsSent;
        // Both requests run inside the same answered call; the send count rising by only one shows
        // they share a single operation, and both get 7.
        ServerPhoton.Answer(240, P(1, 7), () => { first.Execute(); second.Execute(); });
        Assert.Equal(sent + 1, ServerPhoton.Peer.OperationsSent);
        Assert.Equal(new[] { 7, 7 }, new[] { first.result, second.result });

        TaskService<int> refused = new SharedCount().AsTask();
        // A non-zero return code such as 3 is passed through as the behaviour's error code.
        ServerPhoton.Answer(240, P(1, 0), refused.Execute, returnCode: 3);
        Assert.Equal(3, refused.behaviour.errorCode);

        TaskService<int> empty = new SharedCount().AsTask();
        // With key 1 missing the failure carries an exception with this exact message.
        ServerPhoton.Answer(240, P(), empty.Execute);
        Assert.Equal("Missing operation result byte in response!", empty.behaviour.exceptionThrown.Message);

        TaskService<int> thrown = new SharedCount().AsTask();
        // Return code -2 is expected to map to the server-not-available reason.
        ServerPhoton.Answer(240, P(1, 0), thrown.Execute, returnCode: -2);
        Assert.Equal(ServiceReasonCode.STR_REASON_CODE_SERVER_IS_NOT_AVAILABLE, thrown.behaviour.reasonID);
    }
}
