/*
 * Holds client-wide state in static fields that any code can read or replace: the friend list,
 * properties, store, session, clan cache and current clan, item lookups, an optional cached number
 * and a timer. The fields set to null, and the item collections, stay unset until some caller
 * assigns them.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using FloatingNametags.API;
using Photon.Lobby;
using Simulation;
using SocialServiceLayer;
using Svelto.ServiceLayer;
using Svelto.ServiceLayer.Network;

internal static class ClientCache
{
    internal static List<Friend> Friends = null;

    internal static Dictionary<string, object> Properties = null;

    internal static ClientStore store = new ClientStore();

    internal static SessionInfo session = null;

    internal static readonly Svelto.ServiceLayer.CacheObject<ClanInfo> ClanCache = new Svelto.ServiceLayer.CacheObject<ClanInfo>();

    internal static ClanInfo currentClan = null;

    internal static Dictionary<string, ItemDefinition> ItemsByName;

    internal static float? cachedValue = new float?();

    internal static ItemDefinition[] Items;

    internal static Dictionary<string, HeaderDto> ItemsByKey;

    internal static GameTimer timer = new GameTimer();
}
