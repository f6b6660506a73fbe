/*
 * Registers, at construction, which service type handles each request type and which response type
 * it produces, plus one interface-to-implementation binding for the scene view. All bindings are
 * made once, in the order listed, on the base binding context.
 */
using HighwayRacer;
using Log;
using Svelto.Context;
using FloatingNametags.API;

internal sealed class ContextBindings : BindingContext, IBindingRegistry, IBindingSource
{
    public ContextBindings()
    {
        Bind<ChatService2, ChatRequest, ChatResponse>();
        Bind<FriendService, FriendRequest, string>();
        Bind<MatchService, MatchRequest, Credentials>();
        Bind<PartyService, PartyRequest, string>();
        Bind<InventoryService, InventoryRequest, InventoryResponse>();
        Bind<ShopService, ShopRequest, string>();
        Bind<ProfileService, ProfileRequest, ProfileResponse>();
        Bind<LeaderboardService, LeaderboardRequest, LeaderboardResponse>();
        Bind<ClanService, ClanRequest, ClanResponse>();
        Bind<ISceneView, SceneViewBinder>();
    }
}
