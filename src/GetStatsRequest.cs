using Svelto.DataStructures;
using Svelto.ServiceLayer;

/// <summary>
/// Answers with the players of the current battle, by name.
/// </summary>
internal interface GetStatsRequest : IServiceRequest, IAnswerOnComplete<ReadOnlyDictionary<string, FriendRecord>>
{
}
