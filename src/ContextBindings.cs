using HighwayRacer;
using Log;
using Svelto.Context;
using FloatingNametags.API;

internal sealed class ContextBindings : BindingContext, IBindingRegistry, IBindingSource
{
    /// <summary>
    /// Registers each service with its request type and answer type; the last call binds a view
    /// interface to its binder.
    /// </summary>
    public ContextBindings()
    {
        aoab<ChatService2, ChatRequest, ChatResponse>();
        aoab<FriendService, FriendRequest, string>();
        aoab<MatchService, MatchRequest, Credentials>();
        aoab<PartyService, PartyRequest, string>();
        aoab<InventoryService, InventoryRequest, InventoryResponse>();
        aoab<ShopService, ShopRequest, string>();
        aoab<ProfileService, ProfileRequest, ProfileResponse>();
        aoab<LeaderboardService, LeaderboardRequest, LeaderboardResponse>();
        aoab<ClanService, ClanRequest, ClanResponse>();
        // This uses the two-argument form, binding an interface to an implementation rather than a
        // service triple.
        aoab<ISceneView, SceneViewBinder>();
    }
}
