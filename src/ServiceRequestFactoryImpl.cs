using Svelto.ServiceLayer;

/// <summary>
/// The game's request factory: maps each request interface that the game creates to the class
/// that sends it.
/// </summary>
internal class ServiceRequestFactoryImpl : ServiceRequestFactory
{
    public ServiceRequestFactoryImpl()
    {
        AddRelation<AcceptFriendRequest, FriendsListRequest>();
        AddRelation<GetFriendsRequest, FriendListRequest>();
        AddRelation<IBkvServiceRequest, MapListOperation>();
        AddRelation<IBoolRequest, LevelTextRequest>();
        AddRelation<IServiceRequestMarker, JoinRoomRequest>();
        AddRelation<LoginRequest, ServerFlagRequest>();
        AddRelation<QueueJoinRequest, UpdateProfileRequest>();
        AddRelation<GetStatsRequest, BattlePlayersRequest>();
        AddRelation<ClanFinalizeRequest, ClanInfoRequest2>();
        AddRelation<ClanInfoRequest, RC.Server.Service.ClanInfoRequestImpl>();
        AddRelation<ClanSaveRequest, RCNetwork.Server.Photon.ClanSaveRequestImpl>();
    }
}
