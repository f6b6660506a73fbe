/*
 * Fills the base factory's table in the constructor, one AddRelation call per request interface.
 * Each relation names the interface first and the sending class second. No interface is paired
 * twice, so each request type has exactly one class. Some interfaces carry namespace-qualified
 * names, because short names alone would not pick the intended type.
 */
using Svelto.ServiceLayer;

/// <summary>
/// The game's request factory: maps each request interface that the game creates to the class
/// that sends it.
/// </summary>
internal class ServiceRequestFactoryImpl : ServiceRequestFactory
{
    /// <summary>
    /// All relations are registered here in a fixed list. A new request interface only gets a class
    /// once a line is added to this constructor.
    /// </summary>
    public ServiceRequestFactoryImpl()
    {
        // The friend and lobby interfaces in this group map to classes whose names differ from
        // theirs, so the pairing has to be looked up here rather than guessed from the names.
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
        AddRelation<ICubeTypesRequest, CubeTypesRequest>();
        // The lowercase interfaces cnz, fy, sd, foa, ffk, bwn and gtl each pair with the class of
        // the matching capitalised name.
        AddRelation<cnz, CnzRequest>();
        AddRelation<fy, FyRequest>();
        AddRelation<IColorPaletteRequest, ColorPaletteRequest>();
        // SdRequest takes no input and wraps the answer's parameter table in a crs object.
        AddRelation<sd, SdRequest>();
        AddRelation<foa, FoaRequest>();
        AddRelation<IWeaponStatsRequest, WeaponStatsRequest>();
        AddRelation<IAbiServiceRequest, MovementStatsRequest>();
        AddRelation<IMrRequest, RoomListRequest>();
        AddRelation<LoadoutRequest, LoadoutRequestImpl>();
        // Interfaces ending in Task, here and in the FetchModeIds and FetchUnlock lines, still
        // pair with request classes.
        AddRelation<ArenaConfigTask, ArenaConfigRequest>();
        AddRelation<CapacityRequest, CapacityRequestImpl>();
        AddRelation<ICosmeticLimitsRequest, CosmeticLimitsRequest>();
        AddRelation<TauntsDataRequest, TauntsDataRequestImpl>();
        AddRelation<AllCustomisationsRequest, ApcRequest>();
        AddRelation<ItemSetRequest, ItemSetRequestImpl>();
        AddRelation<ffk, FfkRequest>();
        AddRelation<LevelMapRequest, LevelMapRequestImpl>();
        AddRelation<bwn, BwnRequest>();
        AddRelation<gtl, GtlRequest>();
        AddRelation<StartupCountRequest, AxhRequest>();
        AddRelation<ILoadingEventRequest, LoadingEventRequest>();
        AddRelation<ConfigRequest, ConfigRequestImpl>();
        AddRelation<GameModeRequest2, GameModeRequest2Impl>();
        AddRelation<HealthSettingsRequest, HealthSettingsRequestImpl>();
        // The Inventory, Server and Stats requests are qualified by namespace, as are the Energon
        // and Generic ones below.
        AddRelation<Services.Web.BackEnd.Inventory.ItemsRequest, Services.Web.BackEnd.Inventory.ItemsRequestImpl>();
        AddRelation<Services.Web.BackEnd.Server.RankingRequest, Services.Web.BackEnd.Server.RankingRequestImpl>();
        AddRelation<Services.Web.BackEnd.Stats.PlayerStatsRequest, Services.Web.BackEnd.Stats.PlayerStatsRequestImpl>();
        AddRelation<RankRequest, RankRequestImpl>();
        AddRelation<Services.Web.Energon.MatchReportSender, Services.Web.Energon.MatchReportSenderImpl>();
        AddRelation<Services.Web.Energon.StatsSendRequest, Services.Web.Energon.StatsSendRequestImpl>();
        AddRelation<Services.Web.Generic.AnalyticsRequest, Services.Web.Generic.AnalyticsRequestImpl>();
        AddRelation<ResetRequest, ResetRequestImpl>();
        AddRelation<ReadyRequest, ReadyRequestImpl>();
        AddRelation<StateRequest, StateRequestImpl>();
        AddRelation<QuitterRequest, QuitterRequestImpl>();
        AddRelation<StatusUpdateRequest, StatusUpdateRequestImpl>();
        AddRelation<UserStatusRequest, UserStatusRequestImpl>();
        AddRelation<JoinRequestService, JoinReportRequest>();
        AddRelation<StatusRequest, StatusRequestImpl>();
        AddRelation<AllowedMapsRequest, AllowedMapsRequestImpl>();
        AddRelation<GameModeSelectionRequest, GameModeSelectionRequestImpl>();
        AddRelation<ICustomGameModeRequest, CustomGameModeRequest>();
        AddRelation<ICustomGameChatRequest, CustomGameChatRequest>();
        AddRelation<IAdjustCustomGameConfigRequest, CustomGameConfigRequest>();
        AddRelation<IRobotUploadReportRequest, RobotUploadReportRequest>();
        AddRelation<ISubmissionLimitsRequest, SubmissionLimitsRequest>();
        AddRelation<IRobotUploadsRequest, RobotUploadsRequest>();
        AddRelation<FetchModeIdsTask, FetchModeIdsRequest>();
        AddRelation<FetchUnlockTask, FetchUnlockRequest>();
        AddRelation<GetClansRequest, GetClansRequestImpl>();
        // ServerAnswerService, ServiceRequestBase4 and GameDataService are the start-up
        // interfaces, paired with their authentication, authorization and game-data classes.
        AddRelation<ServerAnswerService, AuthKeyRequest>();
        AddRelation<ServiceRequestBase4, AuthorizationRequest>();
        AddRelation<GameDataService, GameDataRequest>();
        // ServerEventRequest sends its injected string as the Data parameter of a ServerEvent
        // operation.
        AddRelation<ServerRequest, ServerEventRequest>();
        AddRelation<SocialUpdateRequest, SocialUpdateRequestImpl>();
        AddRelation<ServiceRequest, ClanInvitesRequest>();
        AddRelation<InviteByPlatformIdService, InviteByPlatformIdRequest>();
        AddRelation<InviteFriendRequest, InviteFriendRequestImpl>();
        AddRelation<LobbyInviteRequest, LobbyInviteRequestImpl>();
        AddRelation<ISetNicknameRequest, SetNicknameRequest>();
        // The purchase-queue and range-counter analytics interfaces pair with classes named after
        // a handler and an answer service.
        AddRelation<ServiceRequestBase2, ServiceRequestHandler>();
        AddRelation<ServiceRequestBaseWithAnswer, SetAnswerServiceRequest>();
        // Both weapon data requests send no parameters and parse only the Result parameter of the
        // answer.
        AddRelation<ServiceLayer.WeaponUpgradeDataRequest, ServiceLayer.WeaponUpgradeDataRequestImpl>();
        AddRelation<ServiceLayer.WeaponXpDataRequest, ServiceLayer.WeaponXpDataRequestImpl>();
    }
}
