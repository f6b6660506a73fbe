using Svelto.DataStructures;
using Svelto.ServiceLayer;

/// <summary>
/// Fetches the clans of the battle's players, by player name.
/// </summary>
internal interface GetClansRequest : IServiceRequest, IAnswerOnComplete<ReadOnlyDictionary<string, ClanInfo>>
{
}
